/*
 * Maps enumeration values for module types, drive types, hybrid profile types, optional connectors
 * and alarm profile sorts to Guid keys, and resolves those keys to images from one WinForms
 * ImageList supplied by the caller. Each category has a Guid method holding a switch, and an Image
 * method that either repeats that switch with GetImage calls or delegates to the Guid method.
 * Every image lookup ends in GetImage(string), which locks a shared object around the ImageList
 * read and turns any exception into null. Unknown values give Guid.Empty or null, and DefaultImage
 * is built once in the constructor for callers; no method here returns it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MEKM3;

namespace SolleFen
{
    /// <summary>
    /// Stellt die Verwaltung und den Zugriff auf Icons unterschiedlicher Art bereit
    /// </summary>
    public class ListIcons
    {
        /// <summary>
        /// Standard-Bild für Fälle in denen keine exakte Imageliste zum jeweiligen datensatz ermittelt werden kann.
        /// </summary>
        public readonly Bitmap DefaultImage;

        /// <summary>
        /// das ausgewählte Image-Listen Objekt
        /// </summary>
        private ImageList iListIcons;

        /// <summary>
        /// Lock object for ImageList reads in GetImage; it is private and created per instance, so
        /// it only serialises access made through this instance, not other code that holds the same
        /// ImageList.
        /// </summary>
        private object syncList = new object();

        /// <summary>
        /// The ImageList reference is stored as given and is not checked for null; a null list
        /// makes every later GetImage call throw internally, which is caught there and returned as
        /// null.
        /// </summary>
        public ListIcons(ImageList iListIcons)
        {
            this.iListIcons = iListIcons;
            // Converted once per instance; being readonly, DefaultImage can only be assigned here,
            // so all callers share this one Bitmap.
            DefaultImage = MekmToolIcons.ToolIcons.ButtonEdit.ToBitmap();
        }


        /// <summary>
        /// Gibt ein Icon in Abhänigigkeit eines ListIcon-Keys zurück
        /// </summary>
        /// <param name="guid">ListIcon-Key</param>
        /// <returns>Icon in Abhänigigkeit eines ListIcon-Keys</returns>
        public Image GetImage(Guid guid)
        {
            // Guid.ToString() uses the hyphenated "D" format, so ImageList keys must be stored in
            // that form to match; the ImageList string indexer compares keys case-insensitively.
            return GetImage(guid.ToString());
        }

        /// <summary>
        /// Gibt ein Icon in Abhänigigkeit eines ListIcon-Keys zurück
        /// </summary>
        /// <param name="index">ListIcon-Key</param>
        /// <returns>Icon in Abhänigigkeit eines ListIcon-Keys</returns>
        public Image GetImage(string index)
        {
            // The catch swallows every exception (null or disposed list, for example), so callers
            // always get either an Image or null; a key that is simply absent also yields null
            // from the indexer.
            try
            {
                // Locking serialises reads through this instance, since the ImageList is a
                // WinForms component and several threads may ask for icons at once.
                lock (syncList)
                {
                    return iListIcons.Images[index];
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Gibt das Icon in Abhängigkeit des Modul-Typs zurück
        /// </summary>
        /// <param name="ModulType">Modul-Typ</param>
        /// <returns>Icon in Abhängigkeit des Modul-Typs</returns>
        public Image GetModulTypeIcon(Object ModulType)
        {
            // This is an unboxing cast: the argument must be a boxed ModulTypes or a boxed value
            // of its exact underlying type; null or another boxed numeric type throws here, and
            // nothing in this method catches it.
            switch ((ModulTypes)ModulType)
            {
                case ModulTypes.SmartLock:
                    return GetImage(MekmGuids.GuidModulTypeSmartLock);

                case ModulTypes.SmartLockV2:
                    return GetImage(MekmGuids.GuidModulTypeSmartLockV2);

                case ModulTypes.SmartLockV3:
                    return GetImage(MekmGuids.GuidModulTypeSmartLockV3);

                case ModulTypes.BasicSmart3:
                    return GetImage(MekmGuids.GuidModulTypeBasicSmart3);

                case ModulTypes.Basic:
                    return GetImage(MekmGuids.GuidModulTypeBasic);

                // The enum names and key names differ here and below: Crash uses the Crash2R key,
                // CrashC3 the Crash2RC3 key, and ModularX_Basic and ModularX_Crash use ModularPlus
                // keys while ModularX_Electronic uses the ModularX key.
                case ModulTypes.Crash:
                    return GetImage(MekmGuids.GuidModulTypeCrash2R);

                case ModulTypes.CrashC3:
                    return GetImage(MekmGuids.GuidModulTypeCrash2RC3);

                case ModulTypes.ModularX_Basic:
                    return GetImage(MekmGuids.GuidModulTypeModularPlusBasic);

                case ModulTypes.ModularX_Crash:
                    return GetImage(MekmGuids.GuidModulTypeModularPlusCrash);

                case ModulTypes.ModularX_Electronic:
                    return GetImage(MekmGuids.GuidModulTypeModularX);

                case ModulTypes.FleetCrash:
                    return GetImage(MekmGuids.GuidModulTypeFleetCrash);

                case ModulTypes.Fleet:
                    return GetImage(MekmGuids.GuidModulTypeFleet);

                case ModulTypes.EasyKeyOffline:
                    return GetImage(MekmGuids.GuidModulTypeEasyKeyOffline);

                case ModulTypes.NoEasyKey:
                    return GetImage(MekmGuids.GuidModulTypeNoEasyKey);

                // Unlisted module types return null without touching the ImageList or the lock.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Gibt die Icon-Guid in Abhängigkeit des Modul-Typs zurück
        /// </summary>
        /// <param name="ModulType">Modul-Typ</param>
        /// <returns>Icon-Guid in Abhängigkeit des Modul-Typs</returns>
        public Guid GetModulTypeIconGuid(Object ModulType)
        {
            // Must list the same cases and keys as GetModulTypeIcon so that a stored Guid and a
            // displayed icon agree; the same unboxing rules apply, and unknown types give
            // Guid.Empty.
            switch ((ModulTypes)ModulType)
            {
                case ModulTypes.SmartLock:
                    return MekmGuids.GuidModulTypeSmartLock;

                case ModulTypes.SmartLockV2:
                    return MekmGuids.GuidModulTypeSmartLockV2;

                case ModulTypes.SmartLockV3:
                    return MekmGuids.GuidModulTypeSmartLockV3;

                case ModulTypes.BasicSmart3:
                    return MekmGuids.GuidModulTypeBasicSmart3;

                case ModulTypes.Basic:
                    return MekmGuids.GuidModulTypeBasic;

                case ModulTypes.Crash:
                    return MekmGuids.GuidModulTypeCrash2R;

                case ModulTypes.CrashC3:
                    return MekmGuids.GuidModulTypeCrash2RC3;

                case ModulTypes.ModularX_Basic:
                    return MekmGuids.GuidModulTypeModularPlusBasic;

                case ModulTypes.ModularX_Crash:
                    return MekmGuids.GuidModulTypeModularPlusCrash;

                case ModulTypes.ModularX_Electronic:
                    return MekmGuids.GuidModulTypeModularX;

                case ModulTypes.FleetCrash:
                    return MekmGuids.GuidModulTypeFleetCrash;

                case ModulTypes.Fleet:
                    return MekmGuids.GuidModulTypeFleet;

                case ModulTypes.EasyKeyOffline:
                    return MekmGuids.GuidModulTypeEasyKeyOffline;

                case ModulTypes.NoEasyKey:
                    return MekmGuids.GuidModulTypeNoEasyKey;

                default:
                    return Guid.Empty;
            }
        }

        /// <summary>
        /// Gibt dass Icon in Abhänigkeit des Antriebstyps des Datensatzes zurück
        /// </summary>
        /// <param name="DriveType">Antriebstyp</param>
        /// <returns>Icon in Abhänigkeit des Antriebstyps zurück</returns>
        public Image GetDriveTypeIcon(Object DriveType)
        {
            // Database values arrive as DBNull; both it and null return early because
            // Convert.ToByte would turn null into 0 and would throw on DBNull.
            if (DriveType == null || DriveType.GetType() == typeof(DBNull))
            {
                return null;
            }

            // Unlike the unboxing casts elsewhere, Convert.ToByte accepts any convertible value,
            // e.g. a boxed int 3 or the string "3" both become 3 before the enum cast; values
            // outside 0 to 255 or non-numeric strings throw and are not caught.
            switch ((DriveTypes)Convert.ToByte(DriveType))
            {
                case DriveTypes.ListLoad:
                    return GetImage(MekmGuids.GuidDriveTypeBatLoad);

                case DriveTypes.BatChange:
                    return GetImage(MekmGuids.GuidDriveTypeBatChange);

                case DriveTypes.Fuel:
                    return GetImage(MekmGuids.GuidDriveTypeFuel);

                case DriveTypes.Hydrogen:
                    return GetImage(MekmGuids.GuidDriveTypeHydrogen);

                case DriveTypes.Other:
                    return GetImage(MekmGuids.GuidDriveTypeOther);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Gibt die Icon-Guid in Abhänigkeit des Antriebstyps des Datensatzes zurück
        /// </summary>
        /// <param name="DriveType">Antriebstyp</param>
        /// <returns>Icon-Guid in Abhänigkeit des Antriebstyps zurück</returns>
        public Guid GetDriveTypeIconGuid(Object DriveType)
        {
            // Same null and DBNull guard as GetDriveTypeIcon, returning Guid.Empty instead of
            // null.
            if (DriveType == null || DriveType.GetType() == typeof(DBNull))
            {
                return Guid.Empty;
            }

            // Same Convert.ToByte conversion and overflow behaviour as GetDriveTypeIcon; the cases
            // below must stay aligned with it.
            switch ((DriveTypes)Convert.ToByte(DriveType))
            {
                case DriveTypes.ListLoad:
                    return MekmGuids.GuidDriveTypeBatLoad;

                case DriveTypes.BatChange:
                    return MekmGuids.GuidDriveTypeBatChange;

                case DriveTypes.Fuel:
                    return MekmGuids.GuidDriveTypeFuel;

                case DriveTypes.Hydrogen:
                    return MekmGuids.GuidDriveTypeHydrogen;

                case DriveTypes.Other:
                    return MekmGuids.GuidDriveTypeOther;

                default:
                    return Guid.Empty;
            }
        }

        /// <summary>
        /// Gibt dass Icon in Abhänigkeit des Hybrid-Typs zurück
        /// </summary>
        /// <param name="HybridProfileType">Hybrid-Typ</param>
        /// <returns>Icon in Abhänigkeit des Hybrid-Typs</returns>
        public Image GetHybridProfileTypeIcon(Object HybridProfileType)
        {
            // There is no Guid.Empty check here, unlike GetAlarmSortIcon, so an unknown hybrid
            // type still goes through GetImage and the lock.
            return GetImage(GetHybridProfileTypeIconGuid(HybridProfileType));
        }

        /// <summary>
        /// Gibt die Icon-Guid in Abhänigkeit des Hybrid-Typs zurück
        /// </summary>
        /// <param name="HybridProfileType">Hybrid-Typ</param>
        /// <returns>Icon-Guid in Abhänigkeit des Hybrid-Typs</returns>
        public Guid GetHybridProfileTypeIconGuid(Object HybridProfileType)
        {
            // Hybrid profile types reuse the module-type keys, e.g. BasicUniversal maps to the
            // Basic key and ModularX to the ModularX key; only KpiProfile has a key of its own.
            // The argument is unboxed, so it must be a boxed HybridProfileTypes or its underlying
            // type.
            switch ((HybridProfileTypes)HybridProfileType)
            {
                case HybridProfileTypes.BasicSmart3:
                    return MekmGuids.GuidModulTypeBasicSmart3;

                case HybridProfileTypes.SmartLock:
                    return MekmGuids.GuidModulTypeSmartLock;

                case HybridProfileTypes.BasicUniversal:
                    return MekmGuids.GuidModulTypeBasic;

                case HybridProfileTypes.ModularX:
                    return MekmGuids.GuidModulTypeModularX;

                case HybridProfileTypes.Crash:
                    return MekmGuids.GuidModulTypeCrash2R;

                case HybridProfileTypes.CrashC3:
                    return MekmGuids.GuidModulTypeCrash2RC3;

                case HybridProfileTypes.KpiProfile:
                    return MekmGuids.GuidKpiProfileIcon;

                default:
                    return Guid.Empty;
            }
        }

        /// <summary>
        /// Gibt dass Icon in Abhänigkeit des Optional-Connector-Typs zurück
        /// </summary>
        /// <param name="OptionalConnector">Optional-Connector-Typ</param>
        /// <returns>Icon in Abhänigkeit des Optional-Connector-Typs zurück</returns>
        public Image GetOptionalConnectorIcon(Object OptionalConnector)
        {
            // Only the Bluetooth and WLAN connectors have icons; any other value returns null, and
            // a null or wrongly typed argument throws on the unboxing cast.
            switch ((OptionalConnectorTypes)OptionalConnector)
            {
                case OptionalConnectorTypes.Bluetooth:
                    return GetImage(MekmGuids.GuidOptionalConnectorBluetooth);

                case OptionalConnectorTypes.WLAN:
                    return GetImage(MekmGuids.GuidOptionalConnectorWLAN);

                default:
                    return null;
            }
        }

        /// <summary>
        /// Guid counterpart of GetOptionalConnectorIcon; its two cases must match that method's
        /// keys.
        /// </summary>
        public Guid GetOptionalConnectorIconGuid(Object OptionalConnector)
        {
            switch ((OptionalConnectorTypes)OptionalConnector)
            {
                case OptionalConnectorTypes.Bluetooth:
                    return MekmGuids.GuidOptionalConnectorBluetooth;

                case OptionalConnectorTypes.WLAN:
                    return MekmGuids.GuidOptionalConnectorWLAN;

                default:
                    return Guid.Empty;
            }
        }

        public Image GetAlarmSortIcon(Object AlarmSort)
        {
            // Resolving through the Guid method keeps a single mapping for alarm sorts, so the
            // image and the stored key cannot diverge.
            Guid guid = GetAlarmSortIconGuid(AlarmSort);
            // Unknown sorts stop here with null, so no lookup and no lock are taken for them.
            if (guid == Guid.Empty)
            {
                return null;
            }

            return GetImage(guid);
        }

        public Guid GetAlarmSortIconGuid(Object AlarmSort)
        {
            // Each of the sixteen listed sorts has its own key; GarageMode, BatLoad, BatChange and
            // Kpi use keys without the Group suffix. The argument is unboxed, so it must be a
            // boxed AlarmProfileSort or its underlying type, and anything else gives Guid.Empty
            // via the default case.
            switch ((AlarmProfileSort)AlarmSort)
            {
                case AlarmProfileSort.CrashGroup:
                    return MekmGuids.GuidAlarmProfileCrashGroupIcon;

                case AlarmProfileSort.CrashCountGroup:
                    return MekmGuids.GuidAlarmProfileCrashCountGroupIcon;

                case AlarmProfileSort.RelCrashCountGroup:
                    return MekmGuids.GuidAlarmProfileRelCrashCountGroupIcon;

                case AlarmProfileSort.EventGroup:
                    return MekmGuids.GuidAlarmProfileEventGroupIcon;

                case AlarmProfileSort.RelBtrGroup:
                    return MekmGuids.GuidAlarmProfileRelBtrGroupIcon;

                case AlarmProfileSort.BtrGroup:
                    return MekmGuids.GuidAlarmProfileBtrGroupIcon;

                case AlarmProfileSort.UvvGroup:
                    return MekmGuids.GuidAlarmProfileUvvGroupIcon;

                case AlarmProfileSort.HwClockAccuracyGroup:
                    return MekmGuids.GuidAlarmProfileHwClockAccuracyGroupIcon;

                case AlarmProfileSort.GarageMode:
                    return MekmGuids.GuidAlarmProfileGarageIcon;

                case AlarmProfileSort.BatLoad:
                    return MekmGuids.GuidAlarmProfileBatLoadIcon;

                case AlarmProfileSort.BatChange:
                    return MekmGuids.GuidAlarmProfileBatChangeIcon;

                case AlarmProfileSort.WorkloadGroup:
                    return MekmGuids.GuidAlarmProfileWorkloadIcon;

                case AlarmProfileSort.Kpi:
                    return MekmGuids.GuidAlarmProfileKpiIcon;

                case AlarmProfileSort.ExpirationGroup:
                    return MekmGuids.GuidAlarmProfileExpirationGroupIcon;

                case AlarmProfileSort.BatExpirationGroup:
                    return MekmGuids.GuidAlarmProfileBatExpirationGroupIcon;

                case AlarmProfileSort.ClassGroup:
                    return MekmGuids.GuidAlarmProfileClassGroupIcon;

                default:
                    return Guid.Empty;
            }
        }
    }
}
