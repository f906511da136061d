/*
 * Checks the date helpers of UtilityFunction with worked dates: reordering date text, packing
 * dates into numbers and back, building financial-year ranges, and counting time from 1 January
 * 1900. Each helper insists on its exact text shape, such as two-digit fields and a four-digit
 * year. A mismatch gives "" or 0 rather than an exception.
 */
using System;
using System.Globalization;
using System.Threading;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class DateTests
    {
        [Fact]
        public void DateStringsAreReordered()
        {
            Assert.Equal("25/06/2009", UtilityFunction.changedatetoddMMyyyy("25-06-2009"));
            // The "new" variant puts the year first, 2009/06/25, despite its name.
            Assert.Equal("2009/06/25", UtilityFunction.changedatetoddMMyyyynew("25-06-2009"));
            // A two-digit year is rejected and gives the empty string.
            Assert.Equal("", UtilityFunction.changedatetoddMMyyyy("25-06-09"));
            Assert.Equal("", UtilityFunction.changedatetoddMMyyyynew(null));
        }

        [Fact]
        public void DatesToNumbersAndBack()
        {
            // 25/06/2009 packs as yyyyMMdd into 20090625.
            Assert.Equal(20090625L, UtilityFunction.ConvertDateStrtoLong("25/06/2009"));
            // A one-digit month ("6") is not accepted, so the month needs two digits.
            Assert.Equal(0L, UtilityFunction.ConvertDateStrtoLong("25/6/2009"));
            Assert.Equal("25/06/2009", UtilityFunction.ConvertlongtoDate(20090625));
            // 2009 has too few digits to split into day, month and year, so it gives "".
            Assert.Equal("", UtilityFunction.ConvertlongtoDate(2009));
            Assert.Equal(new DateTime(2009, 6, 25), UtilityFunction.ConvertNumbertoDate(20090625));
            // Here the order is ddMMyyyy: 2011-06-16 becomes 16062011, and an impossible date such
            // as month 99 gives 0.
            Assert.Equal(16062011, UtilityFunction.ConvertDateStrtoInt("2011-06-16"));
            Assert.Equal(0, UtilityFunction.ConvertDateStrtoInt("2011-99-99"));
            // April is month 4, followed by 2017, giving 42017; a number as int loses the leading
            // zero. The month must be written as a name, since "04-2017" gives 0.
            Assert.Equal(42017, UtilityFunction.ConvertRetunperdStrtoInt("April-2017"));
            Assert.Equal(0, UtilityFunction.ConvertRetunperdStrtoInt("04-2017"));
        }

        [Fact]
        public void ConvertNumberToDateWithCultureGivesDayMonthYear()
        {
            CultureInfo vmCulture = Thread.CurrentThread.CurrentCulture;
            // The finally block restores the thread culture, so any change made during the call
            // cannot leak into later tests.
            try
            {
                Assert.Equal("25-06-2017", UtilityFunction.ConvertNumberToDateWithCulture("20170625"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = vmCulture;
            }
        }

        [Theory]
        [InlineData(6, 2017, "2017-06-01", "2017-06-30")]   // April to December: that year
        [InlineData(2, 2017, "2018-02-01", "2018-02-28")]   // January to March: the next year
        [InlineData(222, 2017, "2017-07-01", "2017-09-30")] // the second quarter of the financial year
        public void GetDateRangeFollowsTheFinancialYear(int MonthId, int Year, string Start, string End)
        {
            DateTime vmStart, vmEnd;
            UtilityFunction.GetDateRange(MonthId, Year, out vmStart, out vmEnd);
            Assert.Equal(DateTime.Parse(Start, CultureInfo.InvariantCulture), vmStart);
            Assert.Equal(DateTime.Parse(End, CultureInfo.InvariantCulture), vmEnd);
        }

        [Fact]
        public void GetDateRange18AndGetQuarterDateRange()
        {
            DateTime vmStart, vmEnd;
            // For month 9 of 2017, GetDateRange18 starts the range on 1 March 2017, not on 1
            // April, and ends it on 30 September.
            UtilityFunction.GetDateRange18(9, 2017, out vmStart, out vmEnd);
            Assert.Equal(new DateTime(2017, 3, 1), vmStart);
            Assert.Equal(new DateTime(2017, 9, 30), vmEnd);

            // Quarter 4 with year 2018 is January to March 2018. The year here is the calendar
            // year of the quarter, unlike GetDateRange, which moves January to March into Year +
            // 1.
            UtilityFunction.GetQuarterDateRange(4, 2018, out vmStart, out vmEnd);
            Assert.Equal(new DateTime(2018, 1, 1), vmStart);
            Assert.Equal(new DateTime(2018, 3, 31), vmEnd);
        }

        [Fact]
        public void IsDateinRangeIncludesBothEnds()
        {
            DateTime vmFrom = new DateTime(2017, 4, 1), vmTo = new DateTime(2018, 3, 31);
            // Both the first and the last day count as inside; one day outside either end does
            // not.
            Assert.True(UtilityFunction.IsDateinRange(vmFrom, vmTo, vmFrom));
            Assert.True(UtilityFunction.IsDateinRange(vmFrom, vmTo, vmTo));
            Assert.False(UtilityFunction.IsDateinRange(vmFrom, vmTo, vmFrom.AddDays(-1)));
            Assert.False(UtilityFunction.IsDateinRange(vmFrom, vmTo, vmTo.AddDays(1)));
        }

        [Fact]
        public void TimeSince1900AndBack()
        {
            DateTime vmWhen = new DateTime(2017, 7, 1, 10, 30, 15);
            // One day after 1900-01-01 gives 86400000: 86400 seconds times 1000. The count is
            // therefore in milliseconds, and the round trip below keeps the time to the second.
            Assert.Equal(86400000L, UtilityFunction.ConvertInSecond(new DateTime(1900, 1, 2)));
            Assert.Equal(vmWhen, UtilityFunction.GetDateTimeSecond(UtilityFunction.ConvertInSecond(vmWhen)));
        }

        [Fact]
        public void MonthAndYearFromAPeriod()
        {
            // The period must be six-digit MMyyyy; "6-2017" and "0617" both give 0.
            Assert.Equal(6, UtilityFunction.GetmonthfromStr("062017"));
            Assert.Equal(2017, UtilityFunction.GetyearfromStr("062017"));
            Assert.Equal(0, UtilityFunction.GetmonthfromStr("6-2017"));
            Assert.Equal(0, UtilityFunction.GetyearfromStr("0617"));
        }
    }
}
