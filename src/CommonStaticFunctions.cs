/*
 * Turns raw database cell values, usually boxed as object and possibly null or DBNull, into
 * display text for grids and reports, plus a few helpers that return alarm icons, icon GUIDs and
 * captions split into lines. Most formatters follow one pattern: null or DBNull gives an empty or
 * caller-supplied text, and the value is converted and mapped to translated labels or numbers with
 * units. If conversion fails, the catch shows the raw value in square brackets. Two
 * parameter-column parsers keep the last parsed string and its key-value dictionary in static
 * fields, so repeated calls with the same string for different parts parse it only once.
 * FormatAlarmParam and the private format_ helpers decode slash-separated alarm parameters by
 * profile sort and alarm level.
 */
namespace SolleFen
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Holds only static members, and the four static fields below are shared by every caller of
    /// FormatCSPara1 and FormatCSPara2.
    /// </summary>
    public class CommonStaticFunctions
    {
        /// <summary>
        /// Raw parameter string that Para1Values currently describes. An empty param always yields
        /// an empty result, either because it equals this start value or because it parses to no
        /// pairs.
        /// </summary>
        static string LastPara1 = "";
        /// <summary>
        /// Results for LastPara1: raw keys from the string, derived keys such as Mic, Vib and
        /// C1Mic, and the composed Trigger, C123 and C123Mic entries. It is cleared and refilled
        /// whenever a different string arrives.
        /// </summary>
        static Dictionary<string, string> Para1Values = new Dictionary<string, string>();

        /// <summary>
        /// Plays the same role as LastPara1, but for FormatCSPara2, and is compared by string
        /// value.
        /// </summary>
        static string LastPara2 = "";
        /// <summary>
        /// Parsed pairs for LastPara2, with TX and TM already converted from hex to decimal text.
        /// </summary>
        static Dictionary<string, string> Para2Values = new Dictionary<string, string>();

        /// <summary>
        /// Formatiert eine int / uint als Hex-Wert
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="format"></param>
        /// <returns></returns>
        public static string FormatHex(object obj, string format)
        {
            // format is a numeric format string applied to an Int64, for example "X4" turns 255
            // into "00FF", so every input is widened to 64 bits first.
            try
            {
                // null and DBNull, the values an empty database cell arrives as, both give an
                // empty string here.
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }
                // Convert.ToInt64 accepts any IConvertible, including numeric strings, and rounds
                // fractional values. A uint above Int32.MaxValue fits without loss because the
                // target is Int64.
                return Convert.ToInt64(obj).ToString(format);
            }
            catch
            {
                // Fallback used by most formatters in this class: a value that cannot be converted
                // is shown raw inside square brackets, so the cell still shows what was stored.
                return "[" + obj.ToString() + "]"; ;
            }
        }

        /// <summary>
        /// Renders the low 48 bits of an integer as six colon-separated hex byte pairs, most
        /// significant first.
        /// </summary>
        public static string FormatMAC(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                // Any integral type or numeric string is accepted, and the value is compared and
                // printed as Int64.
                System.Int64 val = Convert.ToInt64(obj);

                // FF:FF:FF:FF:FF:FF -> MAC nicht gesetzt
                if (val == 0xFFFFFFFFFFFF)
                {
                    return "";
                }

                // X12 pads to at least twelve hex digits, so 0x001A2B3C4D5E becomes "001A2B3C4D5E"
                // and then "00:1A:2B:3C:4D:5E". With more than twelve digits only the first twelve
                // characters are grouped and the rest follow without colons.
                return System.Text.RegularExpressions.Regex.Replace(val.ToString("X12"), "(.{2})(.{2})(.{2})(.{2})(.{2})(.{2})", "$1:$2:$3:$4:$5:$6");
            }
            catch
            {
                return "[" + obj.ToString() + "]";
            }
        }


        /// <summary>
        /// Turns a threshold in millimetres into text, using two named labels for the global
        /// default and long settings.
        /// </summary>
        public static string FormatLoadSensorThreshold(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                System.Int32 val = Convert.ToInt32(obj);

                // The two special values come from shared globals, so changing them there changes
                // which numbers show as labels. Any other value, including 0 or a negative one,
                // prints as plain millimetres such as "350 mm".
                if (val == MEKM3.Globals.LoadSensorThreshold_Default)
                {
                    return MekmTranslator.CommonTranslations.BLS_Standard;
                }
                else if (val == MEKM3.Globals.LoadSensorThreshold_Long)
                {
                    return MekmTranslator.CommonTranslations.BLS_Long;
                }
                else
                {
                    return val.ToString() + " mm";
                }


            }
            catch
            {
                return "[" + obj.ToString() + "]";
            }
        }


        /// <summary>
        /// Formatiert mehrere Email-Adressen getrennt durch Komma und Semikolon in eine durch einen Zeilenumbruch trennung
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatMultiLineEmail(object obj)
        {
            // There is no null check or catch here, so obj must be non-null. DBNull gives an empty
            // result because its text is empty.
            string[] emails = obj.ToString().Split(new char[] { ',', ';' });
            var result = new System.Text.StringBuilder();
            foreach (string email in emails)
            {
                string thisEmail = email.Trim();
                if (thisEmail.Length > 0)
                {
                    // The ¶ separator goes only between kept addresses, so the result never starts
                    // or ends with one.
                    if (result.Length > 0) { result.Append("¶"); }
                    result.Append(thisEmail);
                }
            }

            return result.ToString();
        }


        /// <summary>
        /// Formatiert einen int wert für Zähler / Anzahlen. 
        /// null = TextNull; 0 = Text0; sonst der Wert ohne Tausender-Trennzeichen.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="TextNull"></param>
        /// <param name="Text0"></param>
        /// <returns></returns>
        public static string FormatInt0(object obj, string TextNull, string Text0)
        {
            // Any integral input is widened to Int64, so uint and long counters pass unchanged,
            // while fractional inputs are rounded by Convert.ToInt64.
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return TextNull;
                }
                else
                {
                    long value = Convert.ToInt64(obj);
                    // Zero is tested after conversion, so a zero of any numeric type, or the
                    // string "0", yields Text0 rather than the number.
                    if (value == 0)
                    {
                        return Text0;
                    }
                    else
                    {
                        return value.ToString();
                    }
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }

        /// <summary>
        /// Formatiert einen Int-Wert mit einer Einheit nach einem freien Wert (Ohm, kWh, µV, usw.)
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="TextUnit"></param>
        /// <param name="NegValueIsEmptyString"></param>
        /// <param name="NullValue"></param>
        /// <returns></returns>
        public static string FormatIntWithUnit(object obj, string TextUnit, bool NegValueIsEmptyString, string NullValue = "")
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return NullValue;
                }
                else
                {
                    long value = Convert.ToInt64(obj);
                    // Negative values are blanked only when the flag is set; otherwise they print
                    // with their sign, as in "-5 Ohm". A single space always follows the number,
                    // even when TextUnit is empty.
                    if ((value < 0) && NegValueIsEmptyString)
                    {
                        return "";
                    }
                    else
                    {
                        return value.ToString() + " " + TextUnit;
                    }
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }

        /// <summary>
        /// Formats with a fixed number of decimals taken from nachkommastellen, so 3.14159 with 2
        /// gives "3.14". The unit is appended after a space only if it has visible characters.
        /// </summary>
        public static string FormatDouble(object obj, int nachkommastellen, string TextUnit = "", string NullValue = "")
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return NullValue;
                }
                else
                {
                    // The F format rounds to the requested digits and uses the current culture's
                    // decimal separator, so the same value can print as "3.14" or "3,14".
                    return Convert.ToDouble(obj).ToString("F" + nachkommastellen.ToString()) + (string.IsNullOrWhiteSpace(TextUnit)?"":" ") + TextUnit;
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }



        /// <summary>
        /// Decodes a packed int: bit 0 enables flashing, bits 1 and 2 form a mode, and the bits
        /// from 3 upward carry the number inserted into the timed text for mode 2.
        /// </summary>
        public static string FormatFlashTime(object obj, bool detailed)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                int val = Convert.ToInt32(obj);
                // Example: 43 is binary 101011, so bit 0 is set, 43 & 6 is 2, and 43 >> 3 is 5,
                // and the timed text receives "5".
                if ((val & 1) == 0)
                {
                    return MekmTranslator.CommonTranslations.No;
                }

                // With bit 0 set but mode bits 00 the result is still No. Modes 4 and 6 fall
                // through to Yes without a number.
                if ((val & 6) == 0)
                {
                    return MekmTranslator.CommonTranslations.No;
                }

                if ((val & 6) == 2)
                {
                    // detailed picks the long or short template, and both receive the same number
                    // as placeholder {0}.
                    if (detailed)
                    {
                        return string.Format(MekmTranslator.CommonTranslations.FlashForXSeconds, (val >> 3).ToString());
                    }
                    else
                    {
                        return string.Format(MekmTranslator.CommonTranslations.FlashForXSecondsShort, (val >> 3).ToString());
                    }
                }

                return MekmTranslator.CommonTranslations.Yes;
            }
            catch
            {
                return "[" + obj.ToString() + "]";
            }
        }




        /// <summary>
        /// Maps a configuration number to one of three report labels: 0 and 2 have their own texts,
        /// and every other value, including 1 and negatives, shows the third.
        /// </summary>
        public static string FormatSmartLockV2Cfg(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                int val = Convert.ToInt32(obj);
                if (val == 0)
                {
                    return MekmReportCommonTranslations.SmartLockV2SeatExternPlus;
                }
                if (val == 2)
                {
                    return MekmReportCommonTranslations.SmartLockV2SeatExternMinus;
                }

                return MekmReportCommonTranslations.SmartLockV2SeatIntern;
            }
            catch
            {
                return "[" + obj.ToString() + "]";
            }
        }




        /// <summary>
        /// Formatiert einen int wert für eine Zahl in Cent als Preis.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatAmount(object obj)
        {
            // This overload keeps negative amounts and prints them with their sign.
            return FormatAmount(obj, false);
        }

        /// <summary>
        /// Formatiert einen int wert für eine Zahl in Cent als Preis.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="NegValueIsEmptyString"></param>
        /// <returns></returns>
        public static string FormatAmount(object obj, bool NegValueIsEmptyString)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }
                else
                {
                    double valueInEuro;
                    // Only a boxed double is taken as already in whole currency units. Every other
                    // type, float and decimal included, goes through Convert.ToInt32 and is
                    // treated as cents, so 1999 becomes 19.99.
                    if (obj.GetType() == typeof(double))
                    {
                        valueInEuro = (double)obj;
                    }
                    else
                    {
                        valueInEuro = Convert.ToInt32(obj) / 100.0;
                    }

                    if ((valueInEuro < 0) && NegValueIsEmptyString)
                    {
                        return "";
                    }
                    else
                    {
                        // The "0.00" pattern always shows two decimals in the current culture, and
                        // the configured currency sign is appended with no space.
                        return valueInEuro.ToString("0.00") + MekmDB.MekmDatabaseSettings.FinanceCurrencySign;
                    }
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }







        /// <summary>
        /// Decodes an int whose last decimal digit is a unit code and whose other digits are the
        /// amount in thousandths.
        /// </summary>
        public static string FormatAmountSupply(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }
                else
                {
                    int val = System.Convert.ToInt32(obj);

                    // Example: 12341 gives unit 1 and amount (12341 - 1) / 1000.0 = 12.34, shown
                    // as "12.34" with the litre label. The remainder keeps the sign of the
                    // dividend, so -12341 gives unit -1 and lands in the default branch as "-12.34
                    // [-1]".
                    int unit = val % 10;
                    double amount = (val - unit) / 1000.0;

                    // Unit 0 takes the currency sign with no space, and units 1 to 3 append a
                    // translated unit after a space. Any other digit is shown in brackets after
                    // the amount.
                    switch (unit)
                    {
                        case 0: return amount.ToString("0.00") + MekmDB.MekmDatabaseSettings.FinanceCurrencySign;
                        case 1: return amount.ToString("0.00") + " " + MekmTranslator.CommonTranslations.Liter;
                        case 2: return amount.ToString("0.00") + " " + MekmTranslator.CommonTranslations.kg;
                        case 3: return amount.ToString("0.00") + " " + MekmTranslator.CommonTranslations.kWh;
                        default: return amount.ToString("0.00") + " [" + unit.ToString() + "]";
                    }
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }


        /// <summary>
        /// Formatiert das Anzeigesprachen-Feld in text Einheiten
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatLanguage(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }
                else
                {
                    int val = System.Convert.ToInt32(obj);

                    // The number indexes the configured language name list directly. A negative or
                    // too large index throws, and the catch below shows a labelled fallback
                    // instead.
                    return MekmDB.MekmDatabaseSettings.DatabaseSettins.Language.LanguageNames[val];
                }
            }
            catch
            {
                // Unlike the other fallbacks, this one names the field, giving the translated
                // language label plus the raw number, such as "[Language 7]".
                return "[" + MekmTranslator.CommonTranslations.Language + " " + obj.ToString() + "]";
            }
        }

        /// <summary>
        /// Formatiert das Kraftstoff-Feld in text
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatSupply(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                int val = System.Convert.ToInt32(obj);

                // Codes 0 to 3 map to translated labels. An unknown code still returns text, the
                // number in brackets, without reaching the catch.
                switch (val)
                {
                    case 0: return MekmTranslator.CommonTranslations.None;
                    case 1: return MekmTranslator.CommonTranslations.Diesel;
                    case 2: return MekmTranslator.CommonTranslations.Gas;
                    case 3: return MekmTranslator.CommonTranslations.Electric;
                    default: return "[" + val.ToString() + "]";
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }

        public static string FormatCostType(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                string val = obj.ToString();

                // The "##CostType." prefix is exactly 11 characters long, so Substring(11) passes
                // the remainder as the second argument to Translate, for example "Fuel" from
                // "##CostType.Fuel".
                if (val.StartsWith("##CostType."))
                {
                    return MekmTranslator.MekmLanguages.Translate(val, val.Substring(11));
                }
                // else Kundendefiniert
                else
                {
                    return val;
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }




        /// <summary>
        /// Formatiert das Load-Typ-Kennzeichen für die Bemessung des KPI-Wertes
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatLoadType(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                string val = obj.ToString();

                // Only the three exact codes "#30", "#50" and "#70" are translated. Any other
                // text, including those numbers without the '#', is returned as stored.
                switch (val)
                {
                    case "#50": return MekmTranslator.CommonTranslations.KpiLoadTypeRegular50;
                    case "#70": return MekmTranslator.CommonTranslations.KpiLoadTypeHigh70;
                    case "#30": return MekmTranslator.CommonTranslations.KpiLoadTypeLow30;
                    default: return val;
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }




        public static string FormatInvoiceType(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                int val = System.Convert.ToInt32(obj);

                // The sign carries the type. A negative value is a credit shown with its
                // magnitude, so -3 gives the credit label with "(3)"; zero is a plain invoice, and
                // a positive number is a split shown with that number.
                if (val < 0)
                {
                    return MekmTranslator.CommonTranslations.InvoiceCredit + " (" + (-1 * val).ToString() + ")";
                }
                if (val == 0)
                {
                    return MekmTranslator.CommonTranslations.Invoice;
                }
                return MekmTranslator.CommonTranslations.InvoiceSplit + " (" + val.ToString() + ")";
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }


        public static string FormatPeriod(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }

                int val = System.Convert.ToInt32(obj);

                // Codes -3 to 1 name contract kinds, and larger positive values are a number of
                // months of amortization.
                switch (val)
                {
                    case -3: return MekmTranslator.CommonTranslations.FullService;
                    case -2: return MekmTranslator.CommonTranslations.MBV;
                    case -1: return MekmTranslator.CommonTranslations.Leasing;
                    case 0: return MekmTranslator.CommonTranslations.Rent;
                    case 1: return MekmTranslator.CommonTranslations.Directly;
                    default:
                        // Worked cases: -5 gives "[-5]", 12 uses the singular year label, 36 gives
                        // "(3 " plus the plural years label, and 18 gives "(18 " plus the month
                        // label. Values 2 to 11 are also shown in months.
                        if (val < -3)
                        {
                            return "[" + val.ToString() + "]";
                        }
                        else if (val == 12)
                        {
                            return MekmTranslator.CommonTranslations.Amortization + " (1 " + MekmTranslator.CommonTranslations.Year + ")";
                        }
                        else if ((val % 12) == 0)
                        {
                            return MekmTranslator.CommonTranslations.Amortization + " (" + (val / 12).ToString() + " " + MekmTranslator.CommonTranslations.Years + ")";
                        }
                        else
                        {
                            return MekmTranslator.CommonTranslations.Amortization + " (" + val.ToString() + " " + MekmTranslator.CommonTranslations.Month + ")";
                        }
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }



        /// <summary>
        /// Formatiert eine Anzahl Viertelstunden als Uhrzeit (H:mm)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string FormatTimeQ(object obj)
        {
            try
            {
                if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }
                else
                {
                    // The sign is split off first, so the modulo and division below work on a
                    // non-negative count and only one minus sign appears in front.
                    string sign = "";
                    int val = System.Convert.ToInt32(obj);
                    if (val < 0)
                    {
                        val *= -1;
                        sign = "-";
                    }

                    // Example: 37 quarter hours gives remainder 1 and hour 9, and the remainder
                    // becomes 15 minutes, so "9:15"; -37 gives "-9:15".
                    int minute = val % 4;
                    int hour = (val - minute) / 4;
                    // Wrapping at 24 drops whole days, so 100 quarter hours (25 hours) shows as
                    // "1:00".
                    hour %= 24;
                    minute *= 15;

                    return sign + hour.ToString() + ":" + minute.ToString("00");
                }
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }




        /// <summary>
        /// There is no null or DBNull guard, so obj is converted with ToString directly and DBNull
        /// gives an empty string.
        /// </summary>
        public static string FormatShiftWeekdays(object obj)
        {
            try
            {
                // Each digit 1 to 7 is replaced in turn by its weekday label plus ", ", and the
                // trailing separator is trimmed, so "135" becomes the Mo, We and Fr labels joined
                // by commas. Other characters stay in the text.
                return obj.ToString()
                    .Replace("1", MekmTranslator.CommonTranslations.Weekday_Mo + ", ")
                    .Replace("2", MekmTranslator.CommonTranslations.Weekday_Tu + ", ")
                    .Replace("3", MekmTranslator.CommonTranslations.Weekday_We + ", ")
                    .Replace("4", MekmTranslator.CommonTranslations.Weekday_Th + ", ")
                    .Replace("5", MekmTranslator.CommonTranslations.Weekday_Fr + ", ")
                    .Replace("6", MekmTranslator.CommonTranslations.Weekday_Sa + ", ")
                    .Replace("7", MekmTranslator.CommonTranslations.Weekday_Su + ", ")
                    .TrimEnd(new char[] { ',', ' ' });
            }
            catch
            {
                return "[" + obj.ToString() + "]"; ;
            }
        }



        /// <summary>
        /// Returns object, but every path yields a string: the caller's text for missing dates,
        /// date plus long time for real DateTimes, or the bracketed raw value for other types.
        /// </summary>
        public static object FormatDateTime(object date, string NullDateText)
        {
            if ((date == null) || (date.GetType() == typeof(System.DBNull)))
            {
                return NullDateText;
            }

            // Only a boxed DateTime is formatted. A date stored as a string is not parsed and goes
            // to the bracket fallback.
            if (date.GetType() == typeof(System.DateTime))
            {
                DateTime dt = (System.DateTime)date;

                // Any time on 1 January 2000 counts as the empty date, whatever the time of day.
                // This method checks the calendar date itself rather than the shared null-date
                // global that FormatDate uses.
                if ((dt.Year == 2000) && (dt.Month == 1) && (dt.Day == 1))
                {
                    return NullDateText;
                }
                // Both parts follow the current culture's short date and long time patterns, so
                // seconds are included.
                return dt.ToShortDateString() + " " + dt.ToLongTimeString();
            }
            return "[" + date.ToString() + "]";
        }


        /// <summary>
        /// Follows the same rules as FormatDateTime except the time part, which is a fixed 24-hour
        /// "HH:mm" with no seconds, such as 14:05.
        /// </summary>
        public static object FormatDateTimeHHmm(object date, string NullDateText)
        {
            if ((date == null) || (date.GetType() == typeof(System.DBNull)))
            {
                return NullDateText;
            }

            if (date.GetType() == typeof(System.DateTime))
            {
                DateTime dt = (System.DateTime)date;

                if ((dt.Year == 2000) && (dt.Month == 1) && (dt.Day == 1))
                {
                    return NullDateText;
                }
                return dt.ToShortDateString() + " " + dt.ToString("HH:mm");
            }
            return "[" + date.ToString() + "]";
        }

        public static string FormatDate(object date, string NullDateText)
        {
            if ((date == null) || (date.GetType() == typeof(System.DBNull)))
            {
                return NullDateText;
            }

            if (date.GetType() == typeof(System.DateTime))
            {
                DateTime dt = (System.DateTime)date;

                // The empty-date test uses the shared NullDate global, and it also treats any
                // earlier date as empty.
                if (dt <= MEKM3.Globals.NullDate)
                {
                    return NullDateText;
                }

                return dt.ToShortDateString();
            }
            return "[" + date.ToString() + "]";
        }


        /// <summary>
        /// Formatiert ein UTC-Datum als lokale Zeit
        /// </summary>
        /// <param name="date"></param>
        /// <param name="excelMode"></param>
        /// <returns></returns>
        public static object FormatUtcDateTime(object date, bool excelMode)
        {
            if ((date == null) || (date.GetType() == typeof(System.DBNull)))
            {
                return "";
            }

            if (date.GetType() == typeof(System.DateTime))
            {
                // ToLocalTime treats a DateTime of Unspecified kind as UTC and leaves one of Local
                // kind unchanged, so the stored value is assumed to be UTC.
                DateTime dt = ((System.DateTime)date).ToLocalTime();

                // In excel mode the local DateTime itself is returned instead of text. This
                // overload makes no null-date or max-date check.
                if (excelMode)
                {
                    return dt;
                }
                else
                {
                    return dt.ToShortDateString() + " " + dt.ToLongTimeString();
                }
            }
            return "[" + date.ToString() + "]";
        }

        /// <summary>
        /// Formatiert ein UTC-Datum als lokale Zeit
        /// </summary>
        /// <param name="date"></param>
        /// <param name="NullDateText"></param>
        /// <param name="MaxDateText"></param>
        /// <returns></returns>
        public static string FormatUtcDateTime(object date, string NullDateText, string MaxDateText)
        {
            if ((date == null) || (date.GetType() == typeof(System.DBNull)))
            {
                return NullDateText;
            }

            if (date.GetType() == typeof(System.DateTime))
            {
                // The bounds are tested both before and after the time-zone shift. The first pair
                // keeps the sentinel values from being shifted; the second catches values that the
                // local offset pushes onto or past a bound.
                DateTime dtUTC = (System.DateTime)date;

                // Darstellung des NullDate als Leere Zelle bzw NullDateText
                if (dtUTC <= MEKM3.Globals.NullDate)
                {
                    return NullDateText;
                }

                // Darstellung des MaxData als MaxDateText
                if (dtUTC >= MEKM3.Globals.MaxDate)
                {
                    return MaxDateText;
                }

                // von UTC nach Local
                DateTime dtLocal = dtUTC.ToLocalTime();

                // Darstellung des NullDate als Leere Zelle bzw NullDateText
                if (dtLocal <= MEKM3.Globals.NullDate)
                {
                    return NullDateText;
                }

                // Darstellung des MaxData als MaxDateText
                if (dtLocal >= MEKM3.Globals.MaxDate)
                {
                    return MaxDateText;
                }

                // Jetzt darstellen
                return dtLocal.ToShortDateString() + " " + dtLocal.ToLongTimeString();
            }
            // A value that is not a boxed DateTime, such as a date string, is shown in brackets
            // rather than converted.
            return "[" + date.ToString() + "]";
        }




        /// <summary>
        /// Treats the value as a count of months after the shared NullDate and shows the resulting
        /// date.
        /// </summary>
        public static string FormatMonth(object month, string NullText)
        {
            if ((month == null) || (month.GetType() == typeof(System.DBNull)))
            {
                return NullText;
            }

            try
            {
                int val = System.Convert.ToInt32(month);
                // Zero and negative counts return NullText, so the first date shown is one month
                // after NullDate.
                if (val <= 0)
                {
                    return NullText;
                }

                // Example: 5 gives NullDate plus five months in the culture's short date format.
                // AddMonths keeps NullDate's day of month, clamped to the last day of a shorter
                // month.
                DateTime dt = MEKM3.Globals.NullDate.AddMonths(val);
                return dt.ToShortDateString();
            }
            catch
            {
                return "[" + month.ToString() + "]";
            }
        }



        public static string FormatBoolean(object value, string NullText, string TrueText, string FalseText)
        {
            if ((value == null) || (value.GetType() == typeof(System.DBNull)))
            {
                return NullText;
            }

            // Only a boxed bool counts. A number 0 or 1, or a string such as "True", is not
            // converted and shows in brackets.
            if (value.GetType() == typeof(bool))
            {
                if ((bool)value == true)
                {
                    return TrueText;
                }
                else
                {
                    return FalseText;
                }
            }
            return "[" + value.ToString() + "]";
        }


        /// <summary>
        /// Formatiert ein HW-Einheits-Kennzeichen in text Einheiten
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static string FormatUnit(object unit)
        {
            if ((unit == null) || (unit.GetType() == typeof(System.DBNull)))
            {
                return "";
            }

            try
            {
                // Codes 0 to 3 are calendar units and 0xFE (254) is hours. Any other code gives an
                // empty string, and only a failed conversion reaches the bracket fallback.
                Int64 out_unit = Convert.ToInt64(unit);

                switch (out_unit)
                {
                    case 0: return MekmTranslator.CommonTranslations.Days;
                    case 1: return MekmTranslator.CommonTranslations.Weeks;
                    case 2: return MekmTranslator.CommonTranslations.Months;
                    case 3: return MekmTranslator.CommonTranslations.Years;
                    case 0xFE: return MekmTranslator.CommonTranslations.Hours;
                    default: return "";
                }
            }
            catch
            {
                return "[" + unit.ToString() + "]";
            }
        }

        /// <summary>
        /// Formatiert das Log-Mode-Kennzeichen in text
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="NullText"></param>
        /// <returns></returns>
        public static string FormatLogMode(object obj, string NullText)
        {
            if ((obj == null) || (obj.GetType() == typeof(System.DBNull)))
            {
                return NullText;
            }

            try
            {
                // This is an unboxing cast, not a conversion, so it succeeds only when obj is a
                // boxed byte. Any other type, even an int 1, throws InvalidCastException.
                byte logmode = (byte)obj;

                switch (logmode)
                {
                    case 0: return MekmTranslator.CommonTranslations.No;
                    case 1: return MekmTranslator.CommonTranslations.LogModeOnOnly;
                    case 2: return MekmTranslator.CommonTranslations.LogModeOffOnly;
                    // Every value from 3 to 255 shows as Yes.
                    default: return MekmTranslator.CommonTranslations.Yes;
                }

            }
            catch (Exception ex)
            {
                // This catch returns the exception message itself, not the bracketed raw value
                // used elsewhere.
                return ex.Message;
            }
        }


        /// <summary>
        /// Formatiert die Parameter-Spalte für CS-Alarmkonfigurationen
        /// </summary>
        /// <param name="param"></param>
        /// <param name="part"></param>
        /// <param name="YesNo"></param>
        /// <returns></returns>
        public static string FormatCSPara1(object param, string part, bool YesNo)
        {
            // param must be a string of ';'-separated "key:value" pairs, and any other type,
            // including DBNull, yields an empty string. part names the entry to return: a raw key
            // or a derived one such as Trigger, C123 or C123Mic.
            if ((param == null) || (param.GetType() != typeof(string)))
            {
                return "";
            }

            // alle Werte neu auswerten
            if ((string)param != LastPara1)
            {
                // Parsing starts from an empty dictionary each time a new string arrives, so no
                // entry from the previous string survives.
                Para1Values.Clear();

                var parts = ((string)param).Split(new char[] { ';' });
                foreach (string subpart in parts)
                {
                    // A pair without ':' is skipped. With more than one ':', only the first two
                    // pieces are used, so "C1:30|50:x" keeps "30|50".
                    string[] kv = subpart.Split(new char[] { ':' });
                    if (kv.Length > 1)
                    {
                        try
                        {
                            byte val = 0;
                            // The value is read as a hex byte. If parsing fails, TryParse sets val
                            // to 0, so every flag below reads as off instead of throwing; C1 to C3
                            // and CO ignore val and use the raw text.
                            byte.TryParse(kv[1], System.Globalization.NumberStyles.HexNumber, null, out val);

                            // Dictionary.Add throws on a repeated key, and the empty catch drops
                            // that pair. The first occurrence of a key therefore wins, and parsing
                            // continues with the next pair.
                            switch (kv[0])
                            {
                                // Example: "S:18" is 0x18 = 24, which has bits 8 and 16 set, so
                                // Mic and Vib both become "X"; "S:08" sets only Mic.
                                case "S":
                                    Para1Values.Add("Mic", ((val & 8) > 0) ? "X" : "");
                                    Para1Values.Add("Vib", ((val & 16) > 0) ? "X" : "");
                                    break;
                                case "X":
                                    // For X, Y and Z only bit 4 matters. A set bit is stored as
                                    // "X" and a clear one as an empty string, which YesNo mode
                                    // later maps to Yes or No.
                                    Para1Values.Add("X", ((val & 4) > 0) ? "X" : "");
                                    break;
                                case "Y":
                                    Para1Values.Add("Y", ((val & 4) > 0) ? "X" : "");
                                    break;
                                case "Z":
                                    Para1Values.Add("Z", ((val & 4) > 0) ? "X" : "");
                                    break;
                                case "C1":
                                    // The value may hold several '|'-separated thresholds, with
                                    // slot 0 the plain one and slot 4 the microphone one. "30|50"
                                    // gives C1 "30%" and, since slot 4 is missing, C1Mic "50%"
                                    // from the last slot.
                                    Para1Values.Add("C1", getTh(kv[1], 0) + "%");
                                    Para1Values.Add("C1Mic", getTh(kv[1], 4) + "%");
                                    break;
                                case "C2":
                                    Para1Values.Add("C2", getTh(kv[1], 0) + "%");
                                    Para1Values.Add("C2Mic", getTh(kv[1], 4) + "%");
                                    break;
                                case "C3":
                                    Para1Values.Add("C3", getTh(kv[1], 0) + "%");
                                    Para1Values.Add("C3Mic", getTh(kv[1], 4) + "%");
                                    break;
                                case "CO":
                                    Para1Values.Add("CO", getTh(kv[1], 0));
                                    break;
                                default:
                                    // Unknown keys are stored with their raw value, so any key in
                                    // the string can be requested by name.
                                    Para1Values.Add(kv[0], kv[1]);
                                    break;
                            }
                        }
                        catch { }
                    }
                }


                // Trigger zusammenbauen
                if (Para1Values.ContainsKey("X") && Para1Values.ContainsKey("Y") && Para1Values.ContainsKey("Z") && Para1Values.ContainsKey("Mic") && Para1Values.ContainsKey("Vib"))
                {
                    // Trigger is built only when all five flags are present. It lists the set
                    // flags in the fixed order X, Y, Z, Mic, Vib joined by '+' (X and Z set with
                    // Mic gives "X+Z+" then the Mic label), and it is empty when none is set.
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();

                    if (Para1Values["X"] == "X")
                    {
                        if (sb.Length > 0) { sb.Append("+"); }
                        sb.Append("X");
                    }
                    if (Para1Values["Y"] == "X")
                    {
                        if (sb.Length > 0) { sb.Append("+"); }
                        sb.Append("Y");
                    }
                    if (Para1Values["Z"] == "X")
                    {
                        if (sb.Length > 0) { sb.Append("+"); }
                        sb.Append("Z");
                    }
                    if (Para1Values["Mic"] == "X")
                    {
                        if (sb.Length > 0) { sb.Append("+"); }
                        sb.Append(MekmTranslator.CommonTranslations.Mic);
                    }
                    if (Para1Values["Vib"] == "X")
                    {
                        if (sb.Length > 0) { sb.Append("+"); }
                        sb.Append(MekmTranslator.CommonTranslations.Vib);
                    }

                    Para1Values.Add("Trigger", sb.ToString());
                }

                // C123 zusammenbauen
                if (Para1Values.ContainsKey("C1") && Para1Values.ContainsKey("C2") && Para1Values.ContainsKey("C3"))
                {
                    // C123 needs all three thresholds and reads like "30% / 40% / 50%". If any one
                    // is missing the entry is absent, and asking for it returns an empty string.
                    Para1Values.Add("C123", Para1Values["C1"] + " / " + Para1Values["C2"] + " / " + Para1Values["C3"]);
                }

                // C123 Mic zusammenbauen
                if (Para1Values.ContainsKey("C1Mic") && Para1Values.ContainsKey("C2Mic") && Para1Values.ContainsKey("C3Mic"))
                {
                    Para1Values.Add("C123Mic", Para1Values["C1Mic"] + " / " + Para1Values["C2Mic"] + " / " + Para1Values["C3Mic"]);
                }





                // The string is stored only after all entries are built, so the next call with the
                // same text reuses this dictionary without parsing.
                LastPara1 = (string)param;
            }



            // A part that is not in the dictionary yields an empty string in both modes.
            if (Para1Values.ContainsKey(part))
            {
                if (YesNo)
                {
                    // In YesNo mode any non-empty entry is Yes, so a threshold such as "30%" also
                    // reads as Yes; only an empty flag value gives No.
                    return (Para1Values[part] != "") ? MekmTranslator.CommonTranslations.Yes : MekmTranslator.CommonTranslations.No;
                }
                else
                {
                    return Para1Values[part];
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Erweiterung der Parameter-Spalte für zusammengesetzte Parameter (z.b. C1/C2/C3).
        /// Falls nicht vorhanden, wird der letzte nehemen (z.b. "|")
        /// </summary>
        /// <param name="subpart"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        private static string getTh(string subpart, int pos)
        {
            // Example: "10|20|30" with pos 0 gives "10", and with pos 4 gives "30" because slot 4
            // is missing. A value without '|' returns itself for every pos.
            string[] parts = subpart.Split(new char[] { '|' });
            if (parts.Length > pos)
            {
                return parts[pos];
            }
            return parts[parts.Length - 1];
        }





        /// <summary>
        /// Uses the same caching scheme as FormatCSPara1 but with its own pair of static fields, so
        /// alternating calls between the two parsers do not clear each other's results.
        /// </summary>
        public static string FormatCSPara2(object param, string part)
        {
            if ((param == null) || (param.GetType() != typeof(string)))
            {
                return "";
            }

            // alle Werte neu auswerten
            if ((string)param != LastPara2)
            {
                Para2Values.Clear();

                var parts = ((string)param).Split(new char[] { ';' });
                foreach (string subpart in parts)
                {
                    string[] kv = subpart.Split(new char[] { ':' });
                    if (kv.Length > 1)
                    {
                        try
                        {
                            UInt32 val = 0;

                            // Only TX and TM are numeric: their hex text is shown as decimal, so
                            // "TX:1F" gives "31", and hex that cannot be parsed gives "0". Every
                            // other key keeps its raw text, and a repeated key is dropped by the
                            // empty catch.
                            switch (kv[0])
                            {
                                case "TX":
                                case "TM":
                                    UInt32.TryParse(kv[1], System.Globalization.NumberStyles.HexNumber, null, out val);
                                    Para2Values.Add(kv[0], val.ToString());
                                    break;
                                default:
                                    Para2Values.Add(kv[0], kv[1]);
                                    break;
                            }
                        }
                        catch { }
                    }
                }


                LastPara2 = (string)param;
            }



            if (Para2Values.ContainsKey(part))
            {
                return Para2Values[part];
            }
            else
            {
                return "";
            }
        }







        /// <summary>
        /// Formatiert die Parameter-Spalte für Alarmkonfigurationen
        /// </summary>
        /// <param name="param"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        public static string FormatAlarmParam(object param, MekmDB.DbAlarmLevel level)
        {
            // Expects "sort/P1/P2", where sort is an alarm profile sort number and P1 and P2 are
            // integers whose meaning depends on the sort and on the level being shown.
            string p = param.ToString();
            if (p.Length == 0)
            {
                return "";
            }

            // Formatierung der Alarmkonfiguration
            if (p.Contains("/"))
            {
                // Parts after the third are ignored. Fewer than three parts, or any part that is
                // not an integer, leads to the bracketed raw text at the end.
                string[] split = p.Split(new char[] { '/' });
                if (split.Length >= 3)
                {
                    try
                    {
                        byte sort = byte.Parse(split[0]);
                        Int32 P1 = Int32.Parse(split[1]);
                        Int32 P2 = Int32.Parse(split[2]);

                        // A sort that returns an empty string here has no parameter text for its
                        // cells. A sort number that matches no case leaves the switch and ends in
                        // the bracket fallback.
                        switch ((MEKM3.AlarmProfileSort)sort)
                        {
                            case MEKM3.AlarmProfileSort.Undefined:
                                return "";

                            case MEKM3.AlarmProfileSort.SensorMatrix:
                                return "";

                            case MEKM3.AlarmProfileSort.CS_ConfigStandardConn:
                                return "";

                            case MEKM3.AlarmProfileSort.CS_ConfigDeltaDetection:
                                return "";

                            case MEKM3.AlarmProfileSort.Ef:

                                return "";

                            case MEKM3.AlarmProfileSort.Std:

                                // Std shows P2 as the limit with the hour suffix and P1 as the day
                                // window. P1 = 30 and P2 = 8 at Warning give "< 8", the h label, "
                                // / 30 " and the days label; Alarm turns the comparison into '>'.
                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        return "< " + P2.ToString() + MekmTranslator.CommonTranslations.SingleLetterHour_h + " / " + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + P2.ToString() + MekmTranslator.CommonTranslations.SingleLetterHour_h + " / " + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.Crash:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // Crash shows the same crash count over the day window at
                                        // Warning and Alarm. At Overdue only bit 0 of P1 is read,
                                        // to choose between active-only and active-and-passive
                                        // crashes.
                                        return "> " + P2.ToString() + " " + MekmTranslator.CommonTranslations.Crashes + " / " + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + P2.ToString() + " " + MekmTranslator.CommonTranslations.Crashes + " / " + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return ((P1 & 1) == 0) ? MekmTranslator.CommonTranslations.ActiveCrashesOnly : MekmTranslator.CommonTranslations.ActiveAndPassiveCrashes;
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.Eff:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        return "< " + P2.ToString() + "% / " + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + P2.ToString() + "% / " + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Overdue:

                                        // Eff at Overdue packs P2: bit 0 chooses the template and
                                        // the remaining bits are the threshold. P2 = 20 has bit 0
                                        // clear, so the automatic text gets 20 >> 1 = 10; P2 = 501
                                        // has bit 0 set, so the fixed text gets (501 >> 1) / 100.0
                                        // = 2.50.
                                        if ((P2 & 1) == 0)
                                        {
                                            return (((P1 & 1) == 0) ? MekmTranslator.CommonTranslations.ActiveCrashesOnly : MekmTranslator.CommonTranslations.ActiveAndPassiveCrashes)
                                                + ": " + string.Format(MekmTranslator.CommonTranslations.CrashCountAlarmAutoThreshold, (P2 >> 1).ToString());
                                            }
                                        else
                                        {
                                            return (((P1 & 1) == 0) ? MekmTranslator.CommonTranslations.ActiveCrashesOnly : MekmTranslator.CommonTranslations.ActiveAndPassiveCrashes)
                                                + ": " + string.Format(MekmTranslator.CommonTranslations.CrashCountAlarmFixedThreshold, (((P2 >> 1) / 100.0)).ToString("0.00"));
                                        }
                                            default:
                                                return "";
                                }

                            case MEKM3.AlarmProfileSort.BtrBat:

                                // BtrBat reads P1 in tenths, so 25 prints "2.5" followed by the
                                // years label. Every other level is empty.
                                if (level == MekmDB.DbAlarmLevel.Warning)
                                {
                                    return ((P1 / 10.0)).ToString("0.0") + " " + MekmTranslator.CommonTranslations.Years;
                                }
                                return "";

                            case MEKM3.AlarmProfileSort.BtrJk:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // BtrJk tells the levels apart only by sign: Warning shows
                                        // -P1 and Error shows +P1, with the same hour label.
                                        return "-" + P1.ToString() + " " + MekmTranslator.CommonTranslations.BtrHours;
                                    case MekmDB.DbAlarmLevel.Error:
                                        return "+" + P1.ToString() + " " + MekmTranslator.CommonTranslations.BtrHours;
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.HwTimeLoffset:
                                return "";

                            case MEKM3.AlarmProfileSort.HwTimediff:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        // HwTimediff at Alarm reads P1 as minutes after midnight
                                        // and shows a clock time. Warning and Error show P1 as a
                                        // signed day count.
                                        return format_0_00_AM(P1);

                                    case MekmDB.DbAlarmLevel.Warning:
                                        return "-" + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Error:
                                        return "+" + P1.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.HwTimediffSeconds:

                                if (level == MekmDB.DbAlarmLevel.Alarm)
                                {
                                    // P1 goes through format_0_00 before the minutes label, so 90
                                    // appears as "1:30".
                                    return "+/- " + format_0_00(P1) + " " + MekmTranslator.CommonTranslations.Minutes;
                                }
                                return "";

                            case MEKM3.AlarmProfileSort.Btr:

                                return "";

                            case MEKM3.AlarmProfileSort.Btrh0:
                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // Btrh0 and Btrh1 show the same P1 limit at all three
                                        // levels through format_0_00, so 135 gives "2:15 h"; the
                                        // two sorts differ only in the comparison sign.
                                        return "< " + format_0_00(P1) + " h";
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "< " + format_0_00(P1) + " h";
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "< " + format_0_00(P1) + " h";
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.Btrh1:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        return "> " + format_0_00(P1) + " h";
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + format_0_00(P1) + " h";
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "> " + format_0_00(P1) + " h";
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.Btrh2:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // Btrh2 shows P1 as a percentage and P2 as the day window,
                                        // the reverse of the order P1 and P2 take in Std and Eff.
                                        return "< " + P1.ToString() + " % / " + P2.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "< " + P1.ToString() + " % / " + P2.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "< " + P1.ToString() + " % / " + P2.ToString() + " " + MekmTranslator.CommonTranslations.Days;
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.HwTimeDrift:

                                return "";

                            case MEKM3.AlarmProfileSort.GpsInstall:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // GpsInstall divides P1 (distance) and P2 (tolerance) by
                                        // 1000 and shows one decimal, so 2500 and 500 give "> 2.5
                                        // ± 0.5" plus the km label. At GpsInstalled the same two
                                        // numbers are rendered as coordinates instead.
                                        return "> " + ((P1 / 1000.0)).ToString("0.0") + " ± " + ((P2 / 1000.0)).ToString("0.0") + MekmTranslator.CommonTranslations.km;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + ((P1 / 1000.0)).ToString("0.0") + " ± " + ((P2 / 1000.0)).ToString("0.0") + MekmTranslator.CommonTranslations.km;
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "> " + ((P1 / 1000.0)).ToString("0.0") + " ± " + ((P2 / 1000.0)).ToString("0.0") + MekmTranslator.CommonTranslations.km;
                                    case MekmDB.DbAlarmLevel.GpsInstalled:
                                        return format_GPS(P1, P2);
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.ActiveMonitorMe:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // ActiveMonitorMe, ErrorCounter and MonitorMeLoggedTime
                                        // all read P1 as seconds and show it as days, hours and
                                        // minutes at the three levels.
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.ErrorCounter:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    default:
                                        return "";
                                }

                            case MEKM3.AlarmProfileSort.MonitorMeLoggedTime:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "> " + format_Seconds_to_Day_Hour_Min(P1);
                                    default:
                                        return "";
                                }




                            case MEKM3.AlarmProfileSort.FinanceAmount:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // FinanceAmount reads P1 in cents, so 12550 gives ">
                                        // 125.50" followed by the currency sign with no space.
                                        return "> " + (P1 / 100.0).ToString("0.00") + MekmDB.MekmDatabaseSettings.FinanceCurrencySign;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "> " + (P1 / 100.0).ToString("0.00") + MekmDB.MekmDatabaseSettings.FinanceCurrencySign;
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "> " + (P1 / 100.0).ToString("0.00") + MekmDB.MekmDatabaseSettings.FinanceCurrencySign;
                                    default:
                                        return "";
                                }


                            case MEKM3.AlarmProfileSort.TableSensor:
                            case MEKM3.AlarmProfileSort.Type:

                                return "";




                            case MEKM3.AlarmProfileSort.MaxCar:
                            case MEKM3.AlarmProfileSort.MinCar:
                            case MEKM3.AlarmProfileSort.AvgCar:

                                switch (level)
                                {
                                    case MekmDB.DbAlarmLevel.Warning:
                                        // MaxCar, MinCar and AvgCar share one format: P1 minutes
                                        // shown as hours:minutes with the hours label, so 480
                                        // gives "< 8:00".
                                        return "< " + format_0_00(P1) + " " + MekmTranslator.CommonTranslations.Hours;
                                    case MekmDB.DbAlarmLevel.Alarm:
                                        return "< " + format_0_00(P1) + " " + MekmTranslator.CommonTranslations.Hours;
                                    case MekmDB.DbAlarmLevel.Overdue:
                                        return "< " + format_0_00(P1) + " " + MekmTranslator.CommonTranslations.Hours;
                                    default:
                                        return "";
                                }


                            case MEKM3.AlarmProfileSort.MonitorME:

                                return "";
                        }
                    }
                    catch
                    {
                    }
                }
            }

            // Reached for text without '/', for fewer than three parts, after a parse error, or
            // for a sort that no case above handles.
            return "[" + p + "]";
        }

        /// <summary>
        /// Renders a minute count as hours:minutes with no wrap at 24 hours, so 1500 gives "25:00".
        /// </summary>
        private static string format_0_00(Int32 Param)
        {
            Int64 val = Param;
            // Subtracting the remainder before dividing gives an exact hour count: 135 % 60 = 15
            // and (135 - 15) / 60 = 2, so "2:15".
            Int64 minutes = val % 60;
            val -= minutes;
            val /= 60;

            return val.ToString() + ":" + minutes.ToString("00");
        }

        /// <summary>
        /// Renders minutes after midnight as a clock time with an AM or PM suffix, and uses 12-hour
        /// numbering only when the translation's time format is "12".
        /// </summary>
        private static string format_0_00_AM(Int32 Param)
        {
            Int64 val = Param;
            Int64 minutes = val % 60;
            val -= minutes;
            val /= 60;

            // The suffix is chosen from the 24-hour value before any conversion, so 720 minutes
            // (12:00) is PM and 0 is AM.
            string AM_PM = (val < 12) ? MekmTranslator.CommonTranslations.TimeAM : MekmTranslator.CommonTranslations.TimePM;
            if (MekmTranslator.CommonTranslations.TimeFormat == "12")
            {
                // In 12-hour mode, 0 minutes gives "12:00" AM and 810 gives hour 13, shown as
                // "1:30" PM, while 12 itself stays 12. In 24-hour mode 810 shows as "13:30" with
                // the PM suffix still appended.
                if (val == 0)
                {
                    val = 12;
                }
                else if (val > 12)
                {
                    val -= 12;
                }
            }

            return val.ToString() + ":" + minutes.ToString("00") + " " + AM_PM;
        }


        /// <summary>
        /// Hilfsfunktion zur Formatierung von Sekunden anch Tage Stunde Minuten
        /// </summary>
        /// <param name="Param"></param>
        /// <returns></returns>
        private static string format_Seconds_to_Day_Hour_Min(Int32 Param)
        {
            // Param * TicksPerSecond is computed as long, because TicksPerSecond is a long
            // constant, so large second counts do not overflow Int32.
            TimeSpan ts = new TimeSpan(Param * TimeSpan.TicksPerSecond);
            int days = (int)ts.TotalDays;
            // Example: 5400 seconds is under one day and gives "1:30" plus the hours label, 86400
            // gives "1" plus the singular day label, and 90000 gives one day plus "1:00" hours.
            if (days == 0)
            {
                return ts.Hours.ToString() + ":" + ts.Minutes.ToString("00") + " " + MekmTranslator.CommonTranslations.Hours;
            }

            // Seconds are never shown, so a remainder of seconds alone still takes this days-only
            // branch: 86430 shows as one day.
            if ((ts.Hours == 0) && (ts.Minutes == 0))
            {
                return days.ToString() + " " + ((days == 1) ? MekmTranslator.CommonTranslations.Day : MekmTranslator.CommonTranslations.Days);
            }


            return days.ToString() + " " + ((days == 1) ? MekmTranslator.CommonTranslations.Day : MekmTranslator.CommonTranslations.Days) + " " + ts.Hours.ToString() + ":" + ts.Minutes.ToString("00") + " " + MekmTranslator.CommonTranslations.Hours;
        }



        /// <summary>
        /// Hilfsfunktion zur Formatierung von GPS-Koordinaten in Grad, Minuten und Sekunden
        /// </summary>
        /// <param name="Param1"></param>
        /// <param name="Param2"></param>
        /// <returns></returns>
        private static string format_GPS(Int32 Param1, Int32 Param2)
        {
            // The signs are removed for the arithmetic and used again only to pick the hemisphere
            // letters.
            Int32 p1 = Param1;
            Int32 p2 = Param2;
            if (p1 < 0) { p1 *= -1; }
            if (p2 < 0) { p2 *= -1; }


            // Each value times 36000 becomes TimeSpan ticks: whole hours of the span print as
            // degrees, and its minutes and seconds as arc minutes and seconds. For example,
            // 1500000 gives 54,000,000,000 ticks, which is 1.5 hours, printed as 1°30'00.0.
            TimeSpan ts1 = new TimeSpan(p1 * 36000L);
            TimeSpan ts2 = new TimeSpan(p2 * 36000L);


            // A value of exactly zero is not positive, so it gets S or W. The "f" specifier shows
            // tenths of a second.
            return ((int)ts1.TotalHours).ToString() + "°" + ts1.ToString("mm\\'ss\\.f") + ((Param1 > 0) ? "\"N" : "\"S") + " " +
                ((int)ts2.TotalHours).ToString() + "°" + ts2.ToString("mm\\'ss\\.f") + ((Param2 > 0) ? "\"E" : "\"W");
        }




        /// <summary>
        /// Formats a signed counter through the user-settings FormatBtr with the chosen format,
        /// after handling zero and negative values.
        /// </summary>
        public static string FormatCounterTime(object counter, string Text0, string TextIfNegative, MEKM3.LannezoUserSettings.BtrFormats BtrFormat = MEKM3.LannezoUserSettings.BtrFormats.Full)
        {
            try
            {
                if ((counter == null) || (counter.GetType() == typeof(System.DBNull)))
                {
                    return "";
                }
                else
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    Int64 val = System.Convert.ToInt64(counter);
                    // Text0 and TextIfNegative are optional overrides, and passing null for either
                    // sends zero or the negative value on to FormatBtr. A negative value without
                    // an override gets a '-' prefix, and its magnitude is formatted.
                    if ((val == 0) && (Text0 != null))
                    {
                        return Text0;
                    }

                    else if (val < 0)
                    {
                        if (TextIfNegative != null) { return TextIfNegative; }

                        sb.Append('-');
                        val *= -1;
                    }

                    sb.Append(MEKM3.LannezoUserSettings.UserSettings.FormatBtr(val, BtrFormat));
                    return sb.ToString();
                }
            }
            catch
            {
                return "[" + counter.ToString() + "]"; ;
            }

        }




        /// <summary>
        /// Turns a signed count of seconds into H:mm:ss with unbounded hours: 3725 gives "1:02:05",
        /// -3725 gives "-1:02:05" and 90000 gives "25:00:00".
        /// </summary>
        public static string FormatHwTime(Int64 value)
        {
            try
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                if (value < 0)
                {
                    sb.Append('-');
                    value *= -1;
                }

                // Remainders are taken after the sign is removed, so minutes and seconds are
                // always two non-negative digits.
                Int64 sek = value % 60;
                value -= sek;
                value /= 60;

                Int64 min = value % 60;
                value -= min;
                value /= 60;

                sb.Append(value.ToString());
                sb.Append(':');
                sb.Append(min.ToString("00"));
                sb.Append(':');
                sb.Append(sek.ToString("00"));

                return sb.ToString();
            }
            catch
            {
                return "[" + value.ToString() + "]"; ;
            }
        }

        public static string FormatHwTimeDiff(object HwTimeDiff)
        {
            if ((HwTimeDiff == null) || (HwTimeDiff.GetType() == typeof(System.DBNull)))
            {
                return "";
            }

            try
            {
                long value = Convert.ToInt64(HwTimeDiff);

                // umwandeln von 100-ns-Ticks in Sekunden
                value /= TimeSpan.TicksPerSecond;

                // Division truncates toward zero, so 12,345,678,900 ticks gives 1234 seconds,
                // shown as "+0:20:34". A difference under one second becomes 0 and shows "0:00:00"
                // with no sign.
                if (value > 0)
                {
                    return "+" + FormatHwTime(value);
                }
                else
                {
                    return FormatHwTime(value);
                }
            }
            catch
            {
                return "[" + HwTimeDiff.ToString() + "]"; ;
            }
        }

        public static string FormatHwTimeDiffLimit(object HwTimeDiff)
        {
            if ((HwTimeDiff == null) || (HwTimeDiff.GetType() == typeof(System.DBNull)))
            {
                return "";
            }

            try
            {
                // Unlike FormatHwTimeDiff, the value goes to FormatHwTime without the tick
                // division, so it is read as seconds. Its sign is dropped and shown as "+/-"
                // instead, and zero gives an empty string.
                long value = Convert.ToInt64(HwTimeDiff);
                if (value == 0)
                {
                    return "";
                }
                else
                {
                    if (value < 0)
                    {
                        value *= -1;
                    }
                    return "+/- " + FormatHwTime(value);
                }
            }
            catch
            {
                return "[" + HwTimeDiff.ToString() + "]"; ;
            }
        }







        public static string FormatHybridBatUtcDate(object date)
        {
            if ((date == null) || (date.GetType() == typeof(System.DBNull)))
            {
                return "";
            }

            try
            {
                // Convert.ToDateTime also parses strings using the current culture. A value that
                // cannot be converted goes to the bracket fallback.
                DateTime val = System.Convert.ToDateTime(date);

                // Any date in the year 2000 or earlier gets the empty-battery label instead of an
                // age.
                if (val.Year <= 2000)
                {
                    return MekmTranslator.CommonTranslations.HybridBatEmpty;
                }

                // The age is the tick difference from the current UTC time divided by a fixed tick
                // constant, printed with one decimal. A date in the future gives a negative age.
                double years = (DateTime.UtcNow.Ticks - val.Ticks) / 3.15569520E+14;
                return years.ToString("0.0") + " " + MekmTranslator.CommonTranslations.Years;
            }
            catch
            {
                return "[" + date.ToString() + "]"; ;
            }
        }



        public static string FormatRelativeCounter(object rel)
        {
            if ((rel == null) || (rel.GetType() == typeof(System.DBNull)))
            {
                return "";
            }

            try
            {
                Int64 val = System.Convert.ToInt64(rel);

                if (val <= 0)
                {
                    return "";
                }

                // The 64-bit value packs two numbers, a counter in the low 32 bits and a day count
                // in the high 32 bits. Zero or negative packed values have already returned an
                // empty string before this unpacking.
                int cnt = (int)(val & 0xFFFFFFFF);
                int tick = (int)(val >> 32);
                // 86400 / 100 is integer arithmetic equal to 864, so the percentage is cnt / (days
                // * 864): a count of 43200 over 1 day gives 50.0%. With 0 days the double division
                // yields a non-finite value instead of throwing.
                double proz = ((double)cnt / (double)(tick * (86400 / 100)));

                // The counter goes through FormatCounterTime with both overrides null, so zero and
                // negative counts are formatted by FormatBtr.
                return FormatCounterTime(cnt, null, null) + " / " + tick.ToString() + " " + MekmTranslator.CommonTranslations.Days + " (" + proz.ToString("0.0") + "%)";
            }
            catch
            {
                return "[" + rel.ToString() + "]";
            }
        }



        public static System.Drawing.Image FormatAlarmStateIcon(string ColumName, object state)
        {
            // Convert.ToByte throws for values above 255 or non-numeric input, and with no catch
            // here the exception reaches the caller.
            byte astate = System.Convert.ToByte(state);
            // The crash column has only two icons: OK and AlarmLimitChange show the reset icon,
            // and every other level shows the active-crash icon.
            if (ColumName == "Alarm_Crash_AlarmStateIcon")
            {
                switch ((MekmDB.DbAlarmLevel)astate)
                {
                    case MekmDB.DbAlarmLevel.OK:
                        // ToBitmap creates a new Bitmap on each call, so every caller receives its
                        // own image object.
                        return MEKM3.DbIcons.LannezoStdIcons.CrashReset.ToBitmap();
                    case MekmDB.DbAlarmLevel.AlarmLimitChange:
                        return MEKM3.DbIcons.LannezoStdIcons.CrashReset.ToBitmap();
                    default:
                        return MEKM3.DbIcons.LannezoStdIcons.AlarmCrashActive.ToBitmap();
                }
            }
            else
            {
                switch ((MekmDB.DbAlarmLevel)astate)
                {
                    case MekmDB.DbAlarmLevel.OK: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelOK.ToBitmap();
                    case MekmDB.DbAlarmLevel.Warning: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelWarning.ToBitmap();
                    case MekmDB.DbAlarmLevel.Alarm: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelAlarm.ToBitmap();
                    case MekmDB.DbAlarmLevel.Overdue: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelOverdue.ToBitmap();
                    // AlarmLimitChange, Inaktiv and any undefined level all share the gray icon.
                    case MekmDB.DbAlarmLevel.AlarmLimitChange: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelGray.ToBitmap();
                    case MekmDB.DbAlarmLevel.Inaktiv: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelGray.ToBitmap();
                    default: return MEKM3.DbIcons.LannezoStdIcons.AlarmLevelGray.ToBitmap();
                }
            }
        }

        /// <summary>
        /// Mirrors FormatAlarmStateIcon case for case but returns icon GUIDs, so a change to one
        /// mapping needs the same change in the other to keep icons and GUIDs matching.
        /// </summary>
        public static Guid FormatAlarmStateIconGuid(string ColumName, object state)
        {
            byte astate = System.Convert.ToByte(state);
            if (ColumName == "Alarm_Crash_AlarmStateIcon")
            {
                switch ((MekmDB.DbAlarmLevel)astate)
                {
                    case MekmDB.DbAlarmLevel.OK:
                        return MEKM3.MekmGuids.GuidCrashResetIcon;
                    case MekmDB.DbAlarmLevel.AlarmLimitChange:
                        return MEKM3.MekmGuids.GuidCrashResetIcon;
                    default:
                        return MEKM3.MekmGuids.GuidCrashActiveIcon;
                }
            }
            else
            {
                switch ((MekmDB.DbAlarmLevel)astate)
                {
                    case MekmDB.DbAlarmLevel.OK: return MEKM3.MekmGuids.GuidAlarmLevel2OKIcon;
                    case MekmDB.DbAlarmLevel.Warning: return MEKM3.MekmGuids.GuidAlarmLevel2WarningIcon;
                    case MekmDB.DbAlarmLevel.Alarm: return MEKM3.MekmGuids.GuidAlarmLevelAlarmIcon;
                    case MekmDB.DbAlarmLevel.Overdue: return MEKM3.MekmGuids.GuidAlarmLevelOverdueIcon;
                    case MekmDB.DbAlarmLevel.AlarmLimitChange: return MEKM3.MekmGuids.GuidAlarmLevelGrayIcon;
                    case MekmDB.DbAlarmLevel.Inaktiv: return MEKM3.MekmGuids.GuidAlarmLevelGrayIcon;
                    default: return MEKM3.MekmGuids.GuidAlarmLevelGrayIcon;
                }
            }
        }


        /// <summary>
        /// Text version of the same level mapping. The crash column name tested here ends in
        /// AlarmState, not AlarmStateIcon.
        /// </summary>
        public static string FormatAlarmState(string ColumName, object state)
        {
            byte astate = System.Convert.ToByte(state);
            if (ColumName == "Alarm_Crash_AlarmState")
            {
                switch ((MekmDB.DbAlarmLevel)astate)
                {
                    case MekmDB.DbAlarmLevel.OK:
                        return MekmTranslator.CommonTranslations.OK;
                    case MekmDB.DbAlarmLevel.AlarmLimitChange:
                        return MekmTranslator.CommonTranslations.OK;
                    default:
                        return MekmTranslator.CommonTranslations.Crash;
                    }
            }
            else
            {
                switch ((MekmDB.DbAlarmLevel)astate)
                {
                    case MekmDB.DbAlarmLevel.OK:
                        return MekmTranslator.CommonTranslations.OK;
                    case MekmDB.DbAlarmLevel.Warning:
                        return MekmTranslator.CommonTranslations.Warning;
                    case MekmDB.DbAlarmLevel.Alarm:
                        // At Alarm level, columns whose names start with Alarm_Btr_, Alarm_Eff_ or
                        // Alarm_Uvv show the due text instead of the alarm text.
                        if (ColumName.StartsWith("Alarm_Btr_") || ColumName.StartsWith("Alarm_Eff_") || ColumName.StartsWith("Alarm_Uvv")) { return MekmTranslator.CommonTranslations.Due; }
                        return MekmTranslator.CommonTranslations.Alarm;
                    case MekmDB.DbAlarmLevel.Overdue:
                        return MekmTranslator.CommonTranslations.Overdue;
                    case MekmDB.DbAlarmLevel.AlarmLimitChange:
                        return MekmTranslator.CommonTranslations.AlarmLimitChange;
                    case MekmDB.DbAlarmLevel.Inaktiv:
                        // Inaktiv and undefined levels return state.ToString(), the stored number
                        // as text, not a translated label.
                        return state.ToString();
                    default:
                        return state.ToString();
                }
            }
        }









        /// <summary>
        /// Splits Text at one space into two lines of similar pixel width for the given font,
        /// joined by the ¶ marker.
        /// </summary>
        public static string Make2Lines(System.Drawing.Graphics g, System.Drawing.Font font, string Text)
        {
            // Measures the whole text once, and half that width is the target for the first line.
            float half_width = g.MeasureString(Text, font).Width / 2.0f;
            string[] words = Text.Split(new char[] { ' ' });
            string row1 = "";
            // row1 and row2 grow together: row1 holds words 0 to index-1 and row2 holds words 0 to
            // index. They are therefore the first lines of two neighbouring split points.
            string row2 = words[0];
            string sRow1 = "";
            string sRow2 = "";

            int index = 0;

            // Stops as soon as row2 reaches half the width, or when only the last word remains
            // unused.
            while ((g.MeasureString(row2, font).Width < half_width) && (index < (words.Length - 1)))
            {
                if (index > 0) { row1 += " "; }
                row1 += words[index];
                row2 = row2 + " " + words[++index];
            }
            // sRow2 starts at words[index], completing the split before that word, and sRow1
            // starts at words[index+1], completing the split after it.
            sRow2 = words[index++];
            while (index < words.Length)
            {
                sRow2 = sRow2 + " " + words[index];
                if (sRow1.Length > 0) { sRow1 += " "; }
                sRow1 += words[index++];
            }


            // Each candidate is scored by its wider line, and the split whose wider line is
            // narrower is returned. A tie goes to the split after the word, row2 with sRow1.
            float lw1 = System.Math.Max(g.MeasureString(row1, font).Width, g.MeasureString(sRow2, font).Width);
            float lw2 = System.Math.Max(g.MeasureString(row2, font).Width, g.MeasureString(sRow1, font).Width);
            if (lw1 < lw2)
            {
                return row1 + "¶" + sRow2;
            }
            else
            {
                return row2 + "¶" + sRow1;
            }
        }




        /// <summary>
        /// Fills three lines greedily from the left, each taking words until it is at least a third
        /// of the full width. It falls back to Make2Lines when the text does not fill three
        /// non-blank lines.
        /// </summary>
        public static string Make3Lines(System.Drawing.Graphics g, System.Drawing.Font font, string Text)
        {
            float third_width = g.MeasureString(Text, font).Width / 3.0f;
            string[] words = Text.Split(new char[] { ' ' });
            string row1 = "";
            string row2 = "";
            string row3 = "";

            int index = 0;
            // The width check runs before each word is added, so a line usually ends a little
            // wider than a third, by up to its last word.
            while (g.MeasureString(row1, font).Width < third_width)
            {
                if (index >= words.Length)
                {
                    break;
                }
                if (row1.Length > 0) { row1 += " "; }
                row1 += words[index++];
            }
            while (g.MeasureString(row2, font).Width < third_width)
            {
                if (index >= words.Length)
                {
                    break;
                }
                if (row2.Length > 0) { row2 += " "; }
                row2 += words[index++];
            }
            while (g.MeasureString(row3, font).Width < third_width)
            {
                if (index >= words.Length)
                {
                    break;
                }
                if (row3.Length > 0) { row3 += " "; }
                row3 += words[index++];
            }

            // A blank second or third line means the words ran out early, so the two-line split is
            // used instead.
            if (string.IsNullOrWhiteSpace(row2) || string.IsNullOrWhiteSpace(row3))
            {
                return Make2Lines(g, font, Text);
            }

            // Lines are joined with the ¶ marker, as in Make2Lines and FormatMultiLineEmail.
            return row1 + "¶" + row2 + "¶" + row3;
        }
    }
}
