/*
 * Checks the DBNull helpers, which turn null and DBNull.Value into an empty string or zero.
 * DBNullConvert picks its conversion from a type name given in any letter case. The numeric
 * DBNullTo helpers trim surrounding spaces and give 0 for text that is not a number or does not
 * fit the type, instead of throwing. DecimalToDynamic returns a long for zero and a two-place
 * decimal otherwise.
 */
using System;
using ObmeNia;
using Xunit;

namespace WGST.Tests
{
    public class DBNullTests
    {
        [Fact]
        public void DBNullConvertByType()
        {
            // "string" and "String" both select text, so the type name is matched without regard
            // to case.
            Assert.Equal("", UtilityFunction.DBNullConvert(DBNull.Value, "string"));
            Assert.Equal("12", UtilityFunction.DBNullConvert(12, "String"));
            Assert.Equal(0, UtilityFunction.DBNullConvert(null, "Integer"));
            Assert.Equal(0, UtilityFunction.DBNullConvert(DBNull.Value, "Decimal"));
            Assert.Equal(4.5m, UtilityFunction.DBNullConvert(4.5m, "Decimal"));
            // A value that is not a date, asked for as "Date", gives the empty string.
            Assert.Equal("", UtilityFunction.DBNullConvert(7, "Date"));
        }

        [Fact]
        public void DBNullAndNullGiveEmptyOrZero()
        {
            foreach (object vmNothing in new object[] { null, DBNull.Value })
            {
                Assert.Equal("", UtilityFunction.DBNullToStr(vmNothing));
                Assert.Equal(0, UtilityFunction.DBNullToint(vmNothing));
                Assert.Equal(0.0, UtilityFunction.DBNullTodouble(vmNothing));
                Assert.Equal(0m, UtilityFunction.DBNullTodecimal(vmNothing));
                Assert.Equal(0L, UtilityFunction.DBNullToLong(vmNothing));
                Assert.Equal((short)0, UtilityFunction.DBNullToint16(vmNothing));
            }
        }

        [Fact]
        public void ValuesAreConverted()
        {
            Assert.Equal("GSTR1", UtilityFunction.DBNullToStr(" GSTR1 "));
            Assert.Equal(42, UtilityFunction.DBNullToint("42"));
            Assert.Equal(1.25, UtilityFunction.DBNullTodouble("1.25"));
            Assert.Equal(1180.50m, UtilityFunction.DBNullTodecimal("1180.50"));
            // 9876543210 is beyond the int range, so it needs the long conversion; its spaces are
            // trimmed first.
            Assert.Equal(9876543210L, UtilityFunction.DBNullToLong(" 9876543210 "));
            Assert.Equal((short)7, UtilityFunction.DBNullToint16("7"));
        }

        [Fact]
        public void TextThatIsNoNumberGivesZero()
        {
            Assert.Equal(0, UtilityFunction.DBNullToint(" "));
            Assert.Equal(0, UtilityFunction.DBNullToint("abc"));
            Assert.Equal(0.0, UtilityFunction.DBNullTodouble("abc"));
            Assert.Equal(0m, UtilityFunction.DBNullTodecimal("abc"));
            Assert.Equal(0L, UtilityFunction.DBNullToLong("abc"));
            // 70000 is above Int16's maximum of 32767, so it gives 0 rather than an overflow.
            Assert.Equal((short)0, UtilityFunction.DBNullToint16("70000"));
        }

        [Fact]
        public void DecimalToDynamicGivesAWholeZeroOrATwoPlaceDecimal()
        {
            object vmZero = UtilityFunction.DecimalToDynamic(0m);
            object vmValue = UtilityFunction.DecimalToDynamic(12.5m);

            // Assert.Equal on objects compares types as well, so a zero returns as a long, not as
            // a decimal zero.
            Assert.Equal(0L, vmZero);
            Assert.Equal(12.50m, vmValue);
            // Decimal equality ignores scale (12.5m equals 12.50m), so only this ToString check
            // proves that two places are kept.
            Assert.Equal("12.50", vmValue.ToString());
        }
    }
}
