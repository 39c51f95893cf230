namespace SolleFen
{
    /// <summary>
    /// Die Reportarten. XmlSerializer schreibt die Namen, ReportPreviews sucht Bilder unter dem Namen:
    /// ein Name darf sich nicht ändern.
    /// </summary>
    public enum ReportTypes
    {
        Modules,
        ModulesWithUsers,
        ModulesWithUsers_List,
        ModulesDetailed,
        ModulesPdfForm,
        ModulesWithInvoices,
        ModulesAndInvoicesList,
        ModulLinks,
        ModulGroups,
        NmGroupsByModulGroups,
        ModulListByClients,
        ModulListByClientsTeam,
        Users,
        UsersLastLogTime,
        UsersWithModulClasses,
        UsersWithModulClasses_List,
        Users_ModulClassesWithUsers,
        Users_ModulClassesWithUsers_List,
        WrittenAssignment,
        UsersWithModules,
        UsersWithModules_List,
        UsersWithModulesLastLogTime,
        UsersDoubleLogin,
        UsersDoubleLogin_List,
        UsersDetailed,
        UsersPdfForm,
        UserLinks,
        UserGroups,
        NmGroupsByUserGroups,
        TrainingEvents,
        TrainingEventsWithParticipants,
        TrainingEventsDetailed,
        Batteries,
        BatteriesLastLogTime,
        BatteriesWithModules,
        BatteriesWithModulesLastLogTime,
        BatteriesDetailed,
        BatteriesPdfForm,
        BatteryLinks,
        BatteryGroups,
        Profiles,
        ProfilesDetailed,
        CrashProfiles,
        CrashProfilesDetailed,
        KpiProfiles,
        KpiProfilesDetailed,
        FiProfiles,
        FiProfilesDetailed,
        Shifts,
        ShiftDetails,
        HolidayList,
        HolidayListWithHolidays,
        AlarmProfiles,
        AlarmProfilesDetailed
    }

    /// <summary>Die Formulare, mit denen ein Report gedruckt wird</summary>
    public enum ReportFormTypes
    {
        List,
        ListWith,
        Detailed,
        Pdf,
        Special
    }

    /// <summary>Die Daten, aus denen ein Report seine Elemente wählt</summary>
    public enum ReportDataTypes
    {
        Modules,
        Users,
        ModulClasses,
        TimePeriod,
        TrainingEvents,
        Batteries,
        Profiles,
        CrashProfiles,
        KpiProfiles,
        FinanceProfiles,
        AlarmProfiles,
        ModulGroups,
        UserGroups,
        BatteryGroups,
        Shifts,
        HolidayLists
    }

    /// <summary>Die Bäume des Hauptprogramms, aus denen ein neuer Report gewählt wird</summary>
    public enum TreeTypes
    {
        Modules,
        Users,
        Batteries,
        Profiles,
        AlarmProfiles
    }

    public enum PaperOrientation
    {
        Portrait,
        Landscape
    }
}
