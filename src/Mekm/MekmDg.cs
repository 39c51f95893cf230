// Stand-in for the maker's MekmDg namespace: its MekmDr2.ShortName, written qualified in frmRptPdfForm.cs,
// is the report helper's SolleFen.MekmDr2.ShortName.
namespace MekmDg {
	public static class MekmDr2 {
		public static string ShortName(string name) {
			return SolleFen.MekmDr2.ShortName(name);
		}
	}
}
