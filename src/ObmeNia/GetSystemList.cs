using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace ObmeNia
{
    public class WebCompEnum : IEnumerable, IDisposable
    {
        private static int _Ddtype;
        private static int _Entrere;
        private NetworkComputersList[] _ListComp;
        private string _LastError;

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

        public WebCompEnum(uint _Stype, string DomainName)
        {
            _LastError = "";
            IntPtr pt = IntPtr.Zero;

            Type _t = typeof(NativeServerInfo);
            try
            {
                int dEnt;
                int tEn;
                int Sc = NetServerEnum(null, 101, out pt, -1, out dEnt, out tEn, _Stype, DomainName, IntPtr.Zero);

                // Any nonzero status leaves _ListComp null, so WebLenth reports 0 and LastError
                // carries the code; callers must check LastError to tell a failure from an empty
                // network.
                if (Sc != 0)
                {
                    switch (Sc)
                    {
                        case 53:
                            _LastError = "Error :53 - Computer name not found";
                            return;
                        case 234:
                            _LastError = "Error :234 - More data is available";
                            return;
                        default:
                            _LastError = String.Format("Error :{0}", Sc);
                            return;
                    }
                }
                // dEnt counts only the entries that arrived in this buffer; with a preferred size
                // of -1 the call is asked to return everything in one buffer, so no resume loop
                // follows.
                _ListComp = new NetworkComputersList[dEnt];

                long _ix = pt.ToInt64();
                NativeServerInfo dSinf;
                for (int i = 0; i < dEnt; i++)
                {
                    // Each entry is read at the address advanced by the managed struct size; this
                    // only walks the native array correctly while the struct layout matches the
                    // level 101 record asked for in the call.
                    dSinf = (NativeServerInfo)Marshal.PtrToStructure(new IntPtr(_ix), _t);
                    _ListComp[i] = new NetworkComputersList(dSinf);
                    _ix += Marshal.SizeOf(_t);
                }
            }
            finally
            {
                // The buffer is released even when the call fails or marshaling throws; every
                // string is copied into managed memory before this runs.
                int LastErr = NetApiBufferFree(pt);
                pt = IntPtr.Zero;
            }
        }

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

        public IEnumerator GetEnumerator()
        {
            // This hands out the array's own enumerator, not CompEnumerator; it throws if the
            // lookup failed and _ListComp is null.
            return ((IEnumerable)_ListComp).GetEnumerator();
        }

        public void Dispose()
        {
            // Dispose only drops the managed copy; the native buffer was already freed in the
            // constructor.
            _ListComp = null; 
        }

        public NetworkComputersList this[int _Item]
        {
            get { return _ListComp[_Item]; }
        }

        [DllImport("Netapi32", CharSet = CharSet.Unicode)]
        private static extern int NetServerEnum(
            string _ServerName,
            int _level, // level 100, 101
            out IntPtr _Buf, // pointer to buffer 
            int _PriMaxSize, // preferred maximum length of the buffer
            out int entries, // found entries 
            out int toleaveofentries,
            uint servertype, // server type 
            [MarshalAs(UnmanagedType.LPWStr)]string domain, // Domain/Workgroup
            IntPtr resume_key
            );

        [DllImport("netapi32.dll")]
        private static extern int NetApiBufferFree(
        IntPtr Buf
        );

        public struct NetworkComputersList
        {
           private WebCompEnum.NativeServerInfo _WebInfo;
            internal NetworkComputersList(WebCompEnum.NativeServerInfo fs)
            {
                _WebInfo = fs;
            }

            public string ServerName
            {
                get { return _WebInfo.Name; }
            }
            public string ServerComment
            {
                get { return _WebInfo.Comment; }
            }
            public int ServerMajorVersion
            {
                get { return _WebInfo.VersionMajor; }
            }
            public int ServerMinorVersion
            {
                get { return _WebInfo.VersionMinor; }
            }

        }

        public class CompEnumerator : IEnumerator
        {
            private NetworkComputersList[] _Items;
            private int _Post;

            internal CompEnumerator(NetworkComputersList[] aw)
            {
                _Items = aw;
                _Post = -1;
            }

            public void Reset()
            {
                _Post = -1;
            }
            public object Current
            {
                get { return _Items[_Post]; }
            }
            public bool MoveNext()
            {
                if (_Items == null) return false;

                // The index stops at Length, so further MoveNext calls keep returning false
                // instead of running past the end.
                if (_Post < _Items.Length) _Post++;

                return (_Post != _Items.Length);
            }
        }
        
    }

    public class GetSystemList
    {
        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        public static extern int SendARP(int _IpDest, int _IPSource, [Out] byte[] _AddrMc, ref int _Addlentgh);

        public GetSystemList()
        {
        }

        public ArrayList NameOfDomain()
        {
            ArrayList _Array = new ArrayList();
            try
            {
                string _Cval = "";
                // Server type 0x80000000 asks for the domains and workgroups themselves, not the
                // computers in them; no domain found gives an empty list.
                WebCompEnum _CompList = new WebCompEnum(0x80000000, null);

                int _Cx = 0;
                while (_Cx < _CompList.WebLenth)
                {
                    WebCompEnum.NetworkComputersList _WebComp = _CompList[_Cx];
                    _Cval = _WebComp.ServerName;
                    int _Anw = _Array.Add(_Cval);
                    _Cx++;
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
                // The domain is passed as the domain argument, so only computers in that domain or
                // workgroup are returned.
                WebCompEnum _CompList = new WebCompEnum(5000000, Dname);
                int _exe = _CompList.WebLenth;
                // A failed lookup returns an empty list rather than a partial one.
                if (string.IsNullOrEmpty(_CompList.LastError))
                {
                    IEnumerator _Comp = _CompList.GetEnumerator();

                    int _Nx = 0;
                    // The enumerator only counts steps; names are read by index from the same
                    // array, so both stay in step.
                    while (_Comp.MoveNext())
                    {
                        int _Sh = _Array.Add(_CompList[_Nx].ServerName);
                        _Nx++;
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

        public ArrayList ListOfCompOfAllDomain()
        {
            ArrayList _Array = new ArrayList();
            try
            {
                ArrayList _Dom = NameOfDomain();
                // Each domain is enumerated separately; a domain that fails simply adds no names,
                // and names seen in more than one domain are added each time.
                for (int _Ix = 0; _Ix < _Dom.Count; _Ix++)
                {
                    ArrayList _ListComPut = ListDomainCompName((string) _Dom[_Ix]);
                    for (int _Meja = 0; _Meja < _ListComPut.Count; _Meja++)
                    {
                        int _Ghu = _Array.Add(_ListComPut[_Meja]);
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
