/*
 * Turns a report column name into a readable, localized label. Translate shortens the name through
 * MekmDr2.ShortName, splits it on '_' and translates each part through TranslatePart.
 * TranslatePart checks user-configured field and alarm names first (TranslateUserFields), then
 * fixed label tables, and finally a language lookup. IsBatteryMode picks between battery-side and
 * device-side settings and labels for a given table. All members are static and read shared state
 * from MekmDatabaseSettings, so results change whenever those settings change.
 */
using System;
using System.Text;
using MekmDB;
using MekmTranslator;

namespace SolleFen
{
    /// <summary>
    /// Stateless helper with only static methods, so it is called directly and never instantiated.
    /// </summary>
    public class TransReport
    {
        /// <summary>
        /// Returns the label for column Name of table TableName. The parts of the short name are
        /// translated in order and joined with single spaces. Some parts are left out for some
        /// tables, and repeated wording between neighbouring parts is merged. If every part is
        /// skipped, the result is an empty string. If any part maps to an empty user-field name,
        /// the whole result is an empty string.
        /// </summary>
        public static string Translate(string TableName, string Name)
        {
            string shortname = MekmDr2.ShortName(Name);

            StringBuilder trans = new StringBuilder();
            // A name with no underscore gives a single-element array, which the next branch
            // handles.
            string[] parts = shortname.Split('_');
            // A single-part name is translated with part equal to shortname. This skips the short
            // finance formats in TranslatePart. TrimEnd then strips all trailing ':' characters,
            // so "LevelOverdue" alone yields the plain overdue text without the colon.
            if (parts.Length == 1)
            {
                return TranslatePart(TableName, parts[0], shortname).TrimEnd(new char[] { ':' });
            }

            // Holds the previous part's translation so the next part can drop a prefix it repeats;
            // it starts empty so the first part is always appended in full.
            string prevtrans = "";
            foreach (string part in parts)
            {
                //for all tables except dr2- and dr3- Tables there are translations in the listlabel labelfile
                //these translations will be used for all tables
                if ((TableName.StartsWith("Dr2") || TableName.StartsWith("Dr3")) &&
                    (part == "Finance" ||
                    part == "Battery" ||
                    part == "UserBtr" ||
                    part == "Modul" ||
                    part == "Alarm" ||
                    part == "User" ||
                    part == "Last" ||
                    part == "Moduldata" ||
                    part == "Userdata" ||
                    part == "Batterydata" ||
                    part == "CrashValues" ||
                    part == "HW" ||
                    part == "TrainingEventSettings" ||
                    part == "TrainingEventForm" ||
                    part == "ActualDate" ||
                    part == "CrashCount")
                    ) continue;

                // These skips match the exact "Table.part" string and are case-sensitive, so the
                // same part is still translated in any other table. For example, part
                // ProfileConfigMem is dropped in Dr2ProfilesList and Dr2ProfilesDetails only.
                if (TableName + "." + part == "Dr2ProfilesList.ProfileConfigMem") continue;
                if (TableName + "." + part == "Dr2ProfilesList.ProfileConfigVDI") continue;
                if (TableName + "." + part == "Dr2ProfilesList.ProfileConfigGPS") continue;

                if (TableName + "." + part == "Dr2CrashProfilesDetails.CrashCV1") continue;
                if (TableName + "." + part == "Dr2CrashProfilesDetails.CrashCV2") continue;
                if (TableName + "." + part == "Dr2CrashProfilesDetails.CrashCV3") continue;
                if (TableName + "." + part == "Dr2AlarmProfilesList.CrashRemote") continue;

                if (TableName + "." + part == "Dr2ProfilesList.ProfileConfigLogin") continue;
                if (TableName + "." + part == "Dr2AlarmProfilesDetails.Intervalls") continue;
                if (TableName + "." + part == "Dr2ProfilesList.ProfileConfigEvents") continue;
                if (TableName + "." + part == "Dr2ProfilesDetails.ProfileConfigMem") continue;
                if (TableName + "." + part == "Dr2AlarmProfilesDetails.CrashRemote") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.ProfileConfigR1") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.ProfileConfigR2") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.ProfileConfigR3") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.ProfileConfigCS") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.CrashCV1") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.CrashCV2") continue;
                if (TableName + "." + part == "Dr2CrashProfilesList.CrashCV3") continue;
                if (TableName + "." + part == "Dr2ProfilesDetails.ProfileConfigLogin") continue;
                if (TableName + "." + part == "Dr2ProfilesDetails.ProfileConfigEvents") continue;
                if (TableName + "." + part == "Dr2CrashProfilesDetails.ProfileConfigR1") continue;
                if (TableName + "." + part == "Dr2CrashProfilesDetails.ProfileConfigR2") continue;
                if (TableName + "." + part == "Dr2CrashProfilesDetails.ProfileConfigR3") continue;
                if (TableName + "." + part == "Dr2CrashProfilesDetails.ProfileConfigCS") continue;
                if (TableName + "." + part == "Dr2AlarmProfilesList.Intervalls") continue;
                if (TableName + "." + part == "Dr2FiProfilesList.FiProfileBtr") continue;
                if (TableName + "." + part == "Dr2FiProfilesList.FiProfileEff") continue;
                if (TableName + "." + part == "Dr2FiProfilesDetails.FiProfileBtr") continue;
                if (TableName + "." + part == "Dr2FiProfilesDetails.FiProfileEff") continue;

                // TranslateUserFields has three outcomes. Null means the part is not a user field.
                // An empty string means the slot is known but has no usable name, and the whole
                // label becomes empty. Any other value is the configured name.
                string trans_part = TranslateUserFields(TableName,part);;
                if (trans_part == null)
                {
                    //если перевода еще нет, пробуем добавить общий перевод
                    trans_part = TranslatePart(TableName,part, shortname);
                }
                else if (trans_part == "") return "";

                //проверяем на повторение перевода, чтобы не повторять в переводе несколько раз
                if (prevtrans != "" && trans_part.StartsWith(prevtrans))
                {
                    // When the current translation starts with the previous one, only the rest is
                    // appended, with no extra space. If the two are equal, nothing is appended.
                    // For example, shortname "Modul_Icon" in a table whose name does not start
                    // with "Dr2" or "Dr3" gives ModulIcon for both parts, so it appears once
                    // (assuming that text is not empty).
                    trans.Append(trans_part.Substring(prevtrans.Length));
                }
                else
                {
                    // A space separates parts, but only after something has been written, so the
                    // label never starts with a space.
                    if (trans.Length > 0) trans.Append(" ");
                    trans.Append(trans_part);
                }

                prevtrans = trans_part; //save to find repetitions on next run
            }

            // Parts whose translation is empty still add a separating space, so the result can
            // contain double or trailing spaces.
            return trans.ToString();
        }

        /// <summary>
        /// Resolves one part in a fixed order. User fields come first, then the short finance
        /// formats for multi-part names, then whole-shortname combinations, then per-part labels,
        /// and finally the language fallback. Earlier steps win, so a part such as "Btr1" never
        /// reaches the "Btr" case. Several labels end in ':', which only the single-part path in
        /// Translate removes.
        /// </summary>
        public static string TranslatePart(string TableName, string part, string shortname)
        {
            string ut = TranslateUserFields(TableName, part);
            // Null is the only value that continues the lookup; an empty string from a user field
            // is returned as is.
            if (ut != null) return ut;

            // This is true only when the name had more than one part. Those parts get the short
            // finance formats, while a single-part name falls through to the long texts further
            // down.
            if (part != shortname)
            {
                switch (part)
                {
                    // The short texts are format strings whose placeholder is filled with the
                    // currency sign, with its surrounding whitespace trimmed.
                    case "FinanceMonthBtr":
                        return string.Format(CommonTranslations.AlarmFinanceMonthBtrShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                    case "FinanceMonthEff":
                        return string.Format(CommonTranslations.AlarmFinanceMonthEffShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                    case "FinanceAvgBtr":
                        return string.Format(CommonTranslations.AlarmFinanceAvgBtrShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                    case "FinanceAvgEff":
                        return string.Format(CommonTranslations.AlarmFinanceAvgEffShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                    case "FinanceMonth":
                        return string.Format(CommonTranslations.AlarmFinanceMonthShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                    case "FinanceTotal":
                        return string.Format(CommonTranslations.AlarmFinanceTotalShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                    case "FinanceAvg":
                        return string.Format(CommonTranslations.AlarmFinanceAvgShort,
                            MekmDatabaseSettings.FinanceCurrencySign.Trim());
                }
            }

            // Whole-name combinations are checked against shortname, so they override per-part
            // labels. For "Modul_Name", both the "Modul" and "Name" parts return ModulName here,
            // not Moduldata and Name.
            switch (shortname)
            {
                case "Modul_Icon": return CommonTranslations.ModulIcon;
                case "Modul_Name": return CommonTranslations.ModulName;
                case "User_Icon": return CommonTranslations.UserIcon;
            }

            switch (part)
            {
                case "Notes":
                    // The same part gets a different label in this one table; every other table
                    // gets the generic notes text.
                    if (TableName == "Dr3TrainingEventsDetailed") return MekmReportCommonTranslations.TrainingContents;
                    else return MekmReportCommonTranslations.Notes;

                case "Alarm": return MekmReportCommonTranslations.Alarm;
                case "AlarmProfile": return MekmReportCommonTranslations.AlarmProfile;
                case "AlarmAndProfile": return MekmReportCommonTranslations.AlarmAndProfile;
                case "Profile": return MekmReportCommonTranslations.Profile;
                case "KpiProfile": return MekmReportCommonTranslations.KpiProfile;
                case "CrashProfile": return MekmReportCommonTranslations.CrashProfile;

                case "CrashValues": return MekmReportCommonTranslations.CrashValues;
                case "CrashValue1": return MekmReportCommonTranslations.CrashValue1;
                case "CrashValue2": return MekmReportCommonTranslations.CrashValue2;
                case "CrashValue3": return MekmReportCommonTranslations.CrashValue3;

                case "CrashMicValue1": return MekmReportCommonTranslations.CrashMicValue1;
                case "CrashMicValue2": return MekmReportCommonTranslations.CrashMicValue2;
                case "CrashMicValue3": return MekmReportCommonTranslations.CrashMicValue3;

                case "HW": return MekmReportCommonTranslations.Hardware;
                case "Last": return MekmReportCommonTranslations.Values;
                case "UserBtr": return MekmReportCommonTranslations.UserdefinedBtr;
                case "Moduldata": return CommonTranslations.Moduldata;
                case "Crash": return CommonTranslations.Crash; 
                case "Event1": return CommonTranslations.Event + " 1";
                case "Event2": return CommonTranslations.Event + " 2";
                case "EventUsed": return CommonTranslations.EventUtilisation;
                case "ActivateGarage": return CommonTranslations.ActivateGarage;
                case "Btr": return CommonTranslations.OperatingHours;
                case "Eff": return CommonTranslations.OperatingHoursEffective;
                case "RelBtr": return CommonTranslations.OperatingRelativeHours;
                case "RelEff": return CommonTranslations.OperatingRelativeHoursEffective;
                case "HwClock": return CommonTranslations.HwClock;
                case "StateAlarm": return CommonTranslations.AlarmNoState;

                case "GPS": return CommonTranslations.GPS;
                case "LongPower": return CommonTranslations.AlarmLongPower;

                case "FinanceMonthBtr": return CommonTranslations.AlarmFinanceMonthBtr;
                case "FinanceMonthEff": return CommonTranslations.AlarmFinanceMonthEff;
                case "FinanceAvgBtr": return CommonTranslations.AlarmFinanceAvgBtr;
                case "FinanceAvgEff": return CommonTranslations.AlarmFinanceAvgEff;
                case "FinanceMonth": return CommonTranslations.AlarmFinanceMonth;
                case "FinanceTotal": return CommonTranslations.AlarmFinanceTotal;
                case "FinanceAvg": return CommonTranslations.AlarmFinanceAvg;
                case "Icon": return CommonTranslations.IconText;
                case "Name": return CommonTranslations.Name;
                case "IsValid": return CommonTranslations.IsValid;
                case "Locked": return CommonTranslations.Locked;
                case "CreationTime": return CommonTranslations.CreationTime;
                case "LastChangeTime": return CommonTranslations.LastChangeDate;
                case "Description": return CommonTranslations.Description;
                case "Description1": return CommonTranslations.Description + " 1";
                case "Description2": return CommonTranslations.Description + " 2";
                case "ModulTypeIconx": return CommonTranslations.ModulTypeIcon;
                case "ModulType": return CommonTranslations.ModulType;
                case "OptionalConnectorIconx": return CommonTranslations.OptionalConnectorIcon;
                case "OptionalConnector": return CommonTranslations.OptionalConnector;
                case "BtrTime": return CommonTranslations.BtrTime;
                case "BTime": return CommonTranslations.BtrTime;
                case "BtrCounter": return CommonTranslations.OperatingHours;
                case "EffCounter": return CommonTranslations.OperatingHoursEffective;
                case "AlarmTime": return CommonTranslations.AlarmTime;
                case "AlarmState": return CommonTranslations.AlarmState;
                case "AlarmStateIcon": return CommonTranslations.AlarmStateIcon;
                case "AlarmNext": return CommonTranslations.AlarmNext;
                case "AlarmNextIn": return CommonTranslations.AlarmNextIn;
                case "AlarmLimit": return CommonTranslations.AlarmLimit;
                case "AlarmLimit2": return CommonTranslations.AlarmLimit;
                case "User": return CommonTranslations.User;
                case "Userdata": return CommonTranslations.Userdata;
                case "LastnameFirstname":  return CommonTranslations.LastName+", "+CommonTranslations.FirstName;
                case "FirstnameLastname":  return CommonTranslations.FirstName+" "+CommonTranslations.LastName;
                case "Firstname": return CommonTranslations.FirstName;
                case "Lastname": return CommonTranslations.LastName;
                case "Transponder":
                    // In battery-mode tables this column holds a MAC address rather than a
                    // transponder, so the label follows IsBatteryMode.
                    if (IsBatteryMode(TableName)) return CommonTranslations.MacAddress;
                    else return CommonTranslations.Transponder;
                case "PkNumber":
                    // The same column is labelled as an ID number for battery-mode tables and as a
                    // PkNumber otherwise.
                    if (IsBatteryMode(TableName)) return CommonTranslations.IDNumber;
                    else return CommonTranslations.PkNumber;
                case "Department": return CommonTranslations.Department;
                case "Company": return CommonTranslations.Company;
                case "Phone": return CommonTranslations.Phone;
                case "MobilePhone": return CommonTranslations.MobilePhone;
                case "Email": return CommonTranslations.Email;
                case "ActualExpirationDate":
                    // Battery-mode tables show a validity date, while other tables show the
                    // driving permission date.
                    if (IsBatteryMode(TableName)) return CommonTranslations.IsValidUntil;
                    else return CommonTranslations.MayDriveUntil;
                case "SuspendDrivingLicence": return CommonTranslations.SuspendDrivingLicence;
                case "AlarmValidForUsers": return CommonTranslations.AlarmValidForUsers;
                case "AlarmValidForMasters": return CommonTranslations.AlarmValidForMasters;
                case "IsUser": return CommonTranslations.IsUserX;
                case "IsMaster": return CommonTranslations.IsMasterX;
                case "IsGarage": return CommonTranslations.IsGarageX;
                case "IsLowSpeed": return CommonTranslations.IsLowSpeedX;
                case "Language": return CommonTranslations.Language;
                case "Battery": return CommonTranslations.Battery;
                case "Batterydata": return CommonTranslations.Batterydata;
                case "InvalidIfAlarm": return CommonTranslations.BatteryInvalidIfAlarm;
                case "ProfileTypeIconx": return CommonTranslations.ProfileTypeIcon;
                case "ProfileType": return CommonTranslations.ProfileType;
                case "ProfileConfigMem": return CommonTranslations.ProfileConfigMem;
                case "ProfileConfigLogin": return CommonTranslations.ProfileConfigLogin;
                case "ProfileConfigEvents": return CommonTranslations.ProfileConfigEvents;
                case "ProfileConfigR2": return CommonTranslations.ProfileConfigR2;
                case "ProfileConfigR3": return CommonTranslations.ProfileConfigR3;
                case "CrashCV1": return CommonTranslations.CrashCV1;
                case "CrashCV2": return CommonTranslations.CrashCV2;
                case "CrashCV3": return CommonTranslations.CrashCV3;
                case "ProfileConfigCS": return CommonTranslations.ProfileConfigCS;

                case "AlarmSortIconx": return CommonTranslations.Type + " " + CommonTranslations.IconText;
                case "AlarmSort": return CommonTranslations.Type;
                case "Value": return CommonTranslations.Value;
                case "Unit": return CommonTranslations.Unit;
                case "Intervalls": return CommonTranslations.Intervals;
                case "Intervall1": return CommonTranslations.Interval + "-1";
                case "Intervall2": return CommonTranslations.Interval + "-2";
                case "Intervall3": return CommonTranslations.Interval + "-3";
                case "Intervall4": return CommonTranslations.Interval + "-4";
                case "AllowIndividualInterval": return CommonTranslations.AllowIndividualInterval;
                case "AllowDisable": return CommonTranslations.AllowDeactivate;
                // Level labels carry a trailing ':' for use as prefixes inside multi-part names.
                // Translate trims it only when the name is a single part.
                case "LevelExpirationAlarm": return CommonTranslations.ExpirationDateAlarm + ":";
                case "LevelAlarm":
                {
                    // The label depends on the whole short name, not the part. For example,
                    // "Alarm_Btr_LevelAlarm" gives Due, "Alarm_Crash_LevelAlarm" gives Crash, and
                    // any other shortname gives Alarm. The "Alarm_Uvv" test has no trailing
                    // underscore, so any shortname with that prefix matches.
                    if (shortname.StartsWith("Alarm_Btr_") || shortname.StartsWith("Alarm_Eff_") || shortname.StartsWith("Alarm_Uvv"))
                        return CommonTranslations.Due;
                    else if (shortname.StartsWith("Alarm_Crash_"))
                        return CommonTranslations.Crash;
                    else
                        return CommonTranslations.Alarm;
                }
                case "LevelWarning":
                    {
                        // Crash warnings reuse the crash label; all other warnings get the generic
                        // warning text.
                        if (shortname.StartsWith("Alarm_Crash_"))
                            return CommonTranslations.Crash;
                        else
                            return CommonTranslations.Warning;
                    }
                case "LevelOverdue": return CommonTranslations.Overdue + ":";
                case "LevelReset": return CommonTranslations.ResetAlarm + ":";
                case "LevelChangeLimit": return CommonTranslations.AlarmLimitChange + ":";
                case "CrashRemote": return CommonTranslations.CrashRemote;
                case "LevelPassiveCrash1": return CommonTranslations.CrashPassiveI + ":";
                case "LevelPassiveCrash2": return CommonTranslations.CrashPassiveII + ":";
                case "LevelPassiveCrash3": return CommonTranslations.CrashPassiveIII + ":";
                case "LevelActiveCrash1": return CommonTranslations.CrashActiveI + ":";
                case "LevelActiveCrash2": return CommonTranslations.CrashActiveII + ":";
                case "LevelActiveCrash3": return CommonTranslations.CrashActiveIII + ":";
                case "UsePopup": return CommonTranslations.UsePopup;
                case "UseEmail": return CommonTranslations.UseEmail;
                case "UseEmailReadConfirmation": return CommonTranslations.UseEmailReadConfirmation;

                case "AlarmText": return CommonTranslations.AlarmText;
                case "AlarmEmail": return CommonTranslations.AlarmEmail;
                case "LoadTypes": return CommonTranslations.KpiLoadType;
                case "LoginTypes": return CommonTranslations.KpiLoginType;
                case "DepartureControlList": return CommonTranslations.DepartureControl;
                case "DepartureControl": return CommonTranslations.DepartureControl;
                
                case "Elektrolyt": return CommonTranslations.Elektrolyt;
                case "AlarmElektrolyt": return CommonTranslations.Elektrolyt;
                case "ElektrolytReaderFailure": return CommonTranslations.ElektrolytReaderFailure;
                case "LoadSensorBatteryCapacity": return CommonTranslations.AlarmLoadSensorBatteryCapacity;
                case "HybridBat": return CommonTranslations.HybridBat;

                case "TrainingClass": return MekmReportCommonTranslations.LastTrainingEventClass +":";
            }

            // Anything not listed above is looked up under a key prefixed with "SolleFen\\", with
            // the raw part passed along.
            return MekmLanguages.Translate("SolleFen\\" + part, part);
        }

        /// <summary>
        /// Marks the tables whose rows describe batteries. This selects battery extra fields and
        /// battery expiration alarms in TranslateUserFields and switches three labels in
        /// TranslatePart. Only the exact names listed match; any other name, including other "Dr2"
        /// tables, returns false.
        /// </summary>
        private static bool IsBatteryMode(string TableName)
        {
            switch (TableName)
            {
                case "Dr2ModulesWithBatteries":
                case "Dr2BatteriesWithModules":
                case "Dr2ModulesWithBatteryLinks":
                case "Dr2BatteriesWithModulLinks":
                case "Dr2BatteriesList":
                case "Dr2BatteriesDetailed":
                case "Dr2BatteryGroupsList":
                case "Dr2BatteryLinkList":
                case "Dr2BatteriesListLastLogTime":
                case "Dr2BatteriesWithModulesLastLogTime":
                case "Dr2NmGroupsListByBatteryGroups":
                    return true;
                default: return false;
            }
        }

        /// <summary>
        /// Maps names of user-configurable slots to the names stored in
        /// MekmDatabaseSettings.DatabaseSettins. The first prefix that matches decides the branch,
        /// even if its number fails to parse. For example, "U" with length 3 catches "Uvv" before
        /// the Uvv branch, whose own checks require a length above 3. Null means "not a user
        /// field". An empty string means the settings are missing or the configured name is empty.
        /// </summary>
        private static string TranslateUserFields(string TableName, string Name)
        {
            string trans = "";
            int pos = -1;


            // Extra-field slots are "U" plus one or two characters and use a 0-based index. "U0"
            // reads FieldNames[0] and "U12" reads FieldNames[12]. "U-1" parses to -1, fails the
            // range check and returns null.
            if (Name.StartsWith("U") && Name.Length > 1 && Name.Length <= 3)
            {
                if (int.TryParse(Name.Substring(1), out pos))
                {
                    // With no settings loaded, a recognised slot yields an empty string, which
                    // blanks the whole label in Translate.
                    if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                    if (IsBatteryMode(TableName))
                    {
                        // Battery-mode tables read battery extra fields; an index past the array
                        // end leaves the method returning null.
                        if (pos >= 0 && pos < MekmDatabaseSettings.DatabaseSettins.BatteryExtraFields.FieldNames.Length)
                        {
                            return MekmDatabaseSettings.DatabaseSettins.BatteryExtraFields.FieldNames[pos];
                        }
                    }
                    else
                    {
                        if (pos >= 0 && pos < MekmDatabaseSettings.DatabaseSettins.UserExtraFields.FieldNames.Length)
                        {
                            return MekmDatabaseSettings.DatabaseSettins.UserExtraFields.FieldNames[pos];
                        }
                    }
                }
            }
            else if (Name.StartsWith("M") && Name.Length > 1 && Name.Length <= 3)
            {
                // Module extra fields follow the same 0-based rule as "U". For example, "M5" reads
                // ModulExtraFields.FieldNames[5] when at least six names exist.
                if (int.TryParse(Name.Substring(1), out pos))
                {
                    if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                    if (pos >= 0 && pos < MekmDatabaseSettings.DatabaseSettins.ModulExtraFields.FieldNames.Length)
                    {
                        return MekmDatabaseSettings.DatabaseSettins.ModulExtraFields.FieldNames[pos];
                    }
                }
            }
            //user counters
            else if (Name.StartsWith("B") && Name.Length == 2)
            {
                // Counter slots are exactly "B" plus one digit and are 1-based. "B1" reads
                // Name[0], while "B0" fails the pos > 0 check and returns null.
                if (int.TryParse(Name.Substring(1), out pos))
                {
                    if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                    if (pos > 0 && pos <= MekmDatabaseSettings.DatabaseSettins.UserCounters.Name.Length)
                    {                       
                        return MekmDatabaseSettings.DatabaseSettins.UserCounters.Name[pos - 1];
                    }
                }
            }
            //user expirationdate alarms
            else if (Name.StartsWith("Uvv") && Name.Length > 3 && Name.Length <= 5)
            {
                // The one or two digits after "Uvv" form a 1-based index. "Uvv12" reads
                // AlarmName[11] and returns it with ':' appended. An empty configured name returns
                // an empty string rather than null, so the label is blanked instead of falling
                // back.
                if (int.TryParse(Name.Substring(3), out pos))
                {
                    if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                    if (pos > 0 && pos <= MekmDatabaseSettings.DatabaseSettins.UvvAlarm.AlarmName.Length)
                    {
                        trans = MekmDatabaseSettings.DatabaseSettins.UvvAlarm.AlarmName[pos - 1];
                        if (trans.Length > 0) return trans + ":";
                        return "";
                    }
                }
            }
            else if (Name.StartsWith("Btr") && Name.Length > 3 && Name.Length <= 5)
            {
                // Same rule as the Uvv branch, applied to BtrAlarm. Plain "Btr" is excluded by the
                // length check and is labelled by TranslatePart instead.
                if (int.TryParse(Name.Substring(3), out pos))
                {
                    if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                    if (pos > 0 && pos <= MekmDatabaseSettings.DatabaseSettins.BtrAlarm.AlarmName.Length)
                    {
                        trans = MekmDatabaseSettings.DatabaseSettins.BtrAlarm.AlarmName[pos - 1];
                        if (trans.Length > 0) return trans + ":";
                        return "";
                    }
                }
            }
            //user battery or user device alarms
            else if (Name.StartsWith("AlarmEx"))
            {
                // There is no length limit here. Exactly "AlarmEx" gives Substring(7) == "", which
                // fails to parse and returns null. "AlarmEx3" reads AlarmName[2] from the battery
                // or device list, depending on the table.
                if (int.TryParse(Name.Substring(7), out pos))
                {
                    if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                    if (IsBatteryMode(TableName))
                    {
                        if (pos > 0 && pos <= MekmDatabaseSettings.DatabaseSettins.BatteryExpirationDate.AlarmName.Length)
                        {
                            trans = MekmDatabaseSettings.DatabaseSettins.BatteryExpirationDate.AlarmName[pos - 1];
                            if (trans.Length > 0) return trans + ":";
                            return "";
                        }
                    }
                    else
                    {
                        if (pos > 0 && pos <= MekmDatabaseSettings.DatabaseSettins.ExpirationDate.AlarmName.Length)
                        {
                            trans = MekmDatabaseSettings.DatabaseSettins.ExpirationDate.AlarmName[pos - 1];
                            if (trans.Length > 0) return trans + ":";
                            return "";
                        }
                    }
                }
            }
            //user device trainingevent alarms
            else if (Name.StartsWith("TrainingEx"))
            {
                // The settings check comes before parsing, so any name starting with "TrainingEx"
                // yields an empty string when settings are missing, even without a number.
                if (MekmDatabaseSettings.DatabaseSettins == null) return "";
                // Battery-mode tables are excluded, so their TrainingEx names return null and go
                // on to the later lookups.
                if (int.TryParse(Name.Substring(10), out pos) && !IsBatteryMode(TableName))
                {
                    if (pos > 0 && pos <= MekmDatabaseSettings.DatabaseSettins.ExpirationDate.AlarmName.Length)
                    {
                        trans = MekmDatabaseSettings.DatabaseSettins.ExpirationDate.AlarmName[pos - 1];
                        // Training slots share the device expiration alarm names. The name is
                        // prefixed with the last-training-event text and followed by ':'.
                        if (trans.Length > 0) return MekmReportCommonTranslations.LastTrainingEvent + " " + trans + ":";
                        return "";
                    }
                }
            }
            // Reached when no prefix matched, the number did not parse or the index was out of
            // range.
            return null;
        }

    }
}
