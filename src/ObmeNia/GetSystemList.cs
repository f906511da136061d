/*
 * Lists domains or workgroups, and the computers within a named one, by calling the Windows
 * network-server enumeration API at information level 101. WebCompEnum runs the native call once
 * in its constructor, copies each returned record into a managed NetworkComputersList, frees the
 * native buffer, and afterwards serves only the copied array through a count, an indexer and an
 * enumerator. On a nonzero status it stores a message in LastError and keeps no array.
 * GetSystemList builds on it: NameOfDomain gets domain names, ListDomainCompName gets one domain's
 * computer names, and ListOfCompOfAllDomain chains the two, each swallowing exceptions and
 * returning what it had gathered.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ObmeNia
{
    public class WebCompEnum : IEnumerable, IDisposable
    {
        /// <summary>
        /// Holds one entry per record from the enumeration; stays null when the native call failed
        /// or after Dispose, so callers should check WebLenth or LastError before indexing or
        /// enumerating.
        /// </summary>
        private NetworkComputersList[] _ListComp;
        /// <summary>
        /// An empty string means success; it is set only in the constructor.
        /// </summary>
        private string _LastError;

        /// <summary>
        /// Mirrors the level-101 server record in field order and width, with strings marshalled as
        /// Unicode pointers; reordering or retyping a field shifts every later field read from the
        /// native buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct NativeServerInfo
        {
            public int PlatformId;
            public string Name;
            public int VersionMajor;
            public int VersionMinor;
            public int ServerType;
            public string Comment;
        }

        public WebCompEnum(uint ServerType, string DomainName)
        {
            _LastError = "";
            IntPtr buffer = IntPtr.Zero;

            Type infoType = typeof(NativeServerInfo);
            try
            {
                int entriesRead;
                int totalEntries;
                // Level 101 must match the layout of NativeServerInfo; a null server name runs the
                // query on the local machine, and a status of 0 means success.
                int status = NetServerEnum(null, 101, out buffer, -1, out entriesRead, out totalEntries, ServerType, DomainName, IntPtr.Zero);

                if (status != 0)
                {
                    // Each failure returns before the array is created, leaving _ListComp null;
                    // the finally block still runs.
                    switch (status)
                    {
                        case 53:
                            _LastError = "Error :53 - Computer name not found";
                            return;
                        case 234:
                            _LastError = "Error :234 - More data is available";
                            return;
                        default:
                            _LastError = String.Format("Error :{0}", status);
                            return;
                    }
                }
                // entriesRead counts only the entries that arrived in this buffer; with a preferred size
                // of -1 the call is asked to return everything in one buffer, so no resume loop
                // follows.
                _ListComp = new NetworkComputersList[entriesRead];

                // Walks the native buffer as one contiguous array of records, reading each at its
                // own offset.
                long address = buffer.ToInt64();
                NativeServerInfo serverInfo;
                for (int i = 0; i < entriesRead; i++)
                {
                    // PtrToStructure builds managed strings from the native pointers, so the
                    // entries stay readable after the buffer is freed below.
                    serverInfo = (NativeServerInfo)Marshal.PtrToStructure(new IntPtr(address), infoType);
                    _ListComp[i] = new NetworkComputersList(serverInfo);
                    // Steps by the marshalled record size; in a 32-bit process that is six 4-byte
                    // fields, 24 bytes, so entry 2 starts 48 bytes past the buffer start.
                    address += Marshal.SizeOf(infoType);
                }
            }
            finally
            {
                // Runs on success, failure and exceptions alike, after every record has been
                // copied.
                NetApiBufferFree(buffer);
                buffer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Returns 0 instead of throwing when no array exists, which lets NameOfDomain loop without
        /// first checking LastError.
        /// </summary>
        public int WebLenth
        {
            get
            {
                if (_ListComp != null)
                    return _ListComp.Length;
                else
                    return 0;
            }
        }

        public string LastError
        {
            get { return _LastError; }
        }

        /// <summary>
        /// Returns the array's own enumerator, so it needs a non-null _ListComp; ListDomainCompName
        /// checks LastError before calling it.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return ((IEnumerable)_ListComp).GetEnumerator();
        }

        /// <summary>
        /// Drops only the managed array; the native buffer was already freed in the constructor,
        /// and afterwards WebLenth reports 0.
        /// </summary>
        public void Dispose()
        {
            _ListComp = null; 
        }

        /// <summary>
        /// Indexes straight into the copied array, so an index outside 0 to WebLenth minus 1
        /// throws.
        /// </summary>
        public NetworkComputersList this[int index]
        {
            get { return _ListComp[index]; }
        }

        [DllImport("Netapi32", CharSet = CharSet.Unicode)]
        private static extern int NetServerEnum(
            string _ServerName,
            int _level, // level 100, 101
            out IntPtr bufptr, // pointer to buffer 
            int prefmaxlen, // preferred maximum length of the buffer
            out int entries, // found entries 
            out int totalentries,
            uint servertype, // server type 
            [MarshalAs(UnmanagedType.LPWStr)]string domain, // Domain/Workgroup
            IntPtr resume_key
            );

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(
        IntPtr Buf
        );

        /// <summary>
        /// Read-only view over one copied record, exposing its name, comment and version numbers.
        /// </summary>
        public struct NetworkComputersList
        {
           private WebCompEnum.NativeServerInfo _Info;
            internal NetworkComputersList(WebCompEnum.NativeServerInfo info)
            {
                _Info = info;
            }

            public string ServerName
            {
                get { return _Info.Name; }
            }
            public string ServerComment
            {
                get { return _Info.Comment; }
            }
            public int ServerMajorVersion
            {
                get { return _Info.VersionMajor; }
            }
            public int ServerMinorVersion
            {
                get { return _Info.VersionMinor; }
            }

        }

        public class CompEnumerator : IEnumerator
        {
            private NetworkComputersList[] _Items;
            private int _Position;

            internal CompEnumerator(NetworkComputersList[] items)
            {
                _Items = items;
                _Position = -1;
            }

            public void Reset()
            {
                _Position = -1;
            }
            public object Current
            {
                get { return _Items[_Position]; }
            }
            /// <summary>
            /// The position stops at Length, so calls past the end keep returning false; with two
            /// items successive calls give true, true, false, false. A null item array ends at
            /// once.
            /// </summary>
            public bool MoveNext()
            {
                if (_Items == null) return false;

                if (_Position < _Items.Length) _Position++;

                return (_Position != _Items.Length);
            }
        }
        
    }

    public class GetSystemList
    {
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int DestIP, int SrcIP, [Out] byte[] pMacAddr, ref int PhyAddrLen);

        public GetSystemList()
        {
        }

        /// <summary>
        /// Collects domain and workgroup names; an exception partway through returns the names
        /// gathered so far.
        /// </summary>
        public ArrayList NameOfDomain()
        {
            ArrayList _Array = new ArrayList();
            try
            {
                string _Name = "";
                // Server type 0x80000000 asks for the domains and workgroups themselves, not the
                // computers in them; no domain found gives an empty list.
                WebCompEnum _CompList = new WebCompEnum(0x80000000, null);

                int _Index = 0;
                while (_Index < _CompList.WebLenth)
                {
                    WebCompEnum.NetworkComputersList _Domain = _CompList[_Index];
                    _Name = _Domain.ServerName;
                    _Array.Add(_Name);
                    _Index++;
                }
            _CompList.Dispose();
              _CompList = null;
            }
            catch (Exception)
            {
            }
            return _Array;
        }

        public ArrayList ListDomainCompName(string Dname)
        {
            ArrayList _Array = new ArrayList();
            try
            {
                // Enumerates the computers of Dname with the server-type mask given here; when
                // LastError is set the result is an empty list.
                WebCompEnum _CompList = new WebCompEnum(5000000, Dname);
                if (string.IsNullOrEmpty(_CompList.LastError))
                {
                    IEnumerator _Comp = _CompList.GetEnumerator();

                    int _Index = 0;
                    // MoveNext only counts the entries; each name is read through the indexer at
                    // the matching position.
                    while (_Comp.MoveNext())
                    {
                        _Array.Add(_CompList[_Index].ServerName);
                        _Index++;
                    }
                }
                _CompList.Dispose();
                _CompList = null;
            }
            catch (Exception)
            {
            }
            return _Array;
        }

        /// <summary>
        /// Concatenates the computer lists of every domain NameOfDomain returns, in domain order
        /// and without removing duplicates; a domain whose query fails adds nothing, since
        /// ListDomainCompName returns an empty list on error.
        /// </summary>
        public ArrayList ListOfCompOfAllDomain()
        {
            ArrayList _Array = new ArrayList();
            try
            {
                ArrayList _Domains = NameOfDomain();
                for (int _DomainIndex = 0; _DomainIndex < _Domains.Count; _DomainIndex++)
                {
                    ArrayList _Computers = ListDomainCompName((string) _Domains[_DomainIndex]);
                    for (int _ComputerIndex = 0; _ComputerIndex < _Computers.Count; _ComputerIndex++)
                    {
                        _Array.Add(_Computers[_ComputerIndex]);
                    }
                }
            }
            catch (Exception)
            {
            }
            return _Array;
        }

    }
}
