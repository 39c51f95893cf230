// Stand-in for the maker's translation library MekmTranslator (also named LannezoTranslator). There are no
// language files: every lookup gives back the (German) text it is handed, so texts stay as the code wrote them.
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MekmTranslator {
	public static class MekmLanguages {
		/// <summary>Language of the texts; the code's own texts are German.</summary>
		public static string LanguageID => "DE";

		/// <summary>When on, the code requests every text once so that language files can be built from it.</summary>
		public static bool PreTranslateAll { get; set; }

		/// <summary>The text for key in the current language; without language files that is the text handed in.</summary>
		public static string Translate(string key, string text) {
			return text;
		}

		/// <summary>The display text of an enum member: its name with '_' and word boundaries as spaces ("HW_Key" gives "HW Key").</summary>
		public static string TranslateEnum(Enum value) {
			string readable = Regex.Replace(value.ToString().Replace('_', ' '), "(?<=[a-z0-9])(?=[A-Z])", " ");
			return Translate(value.GetType().Name + "." + value, Regex.Replace(readable, " +", " ").Trim());
		}

		/// <summary>Passes the texts of control and of all controls inside it through Translate, skipping empty texts and "~" placeholders.</summary>
		internal static void TranslateControl(string owner, Control control) {
			if (control.Text.Length > 0 && !control.Text.StartsWith("~")) {
				string text = Translate(owner + "." + control.Name, control.Text);
				if (text != control.Text) control.Text = text;
			}
			foreach (Control child in control.Controls) TranslateControl(owner, child);
		}
	}

	/// <summary>Base of classes whose static string fields are texts to translate.</summary>
	public class TransObject {
		protected static void TranslateTransObject(Type type) {
			foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.DeclaredOnly)) {
				if (field.FieldType == typeof(string) && !field.IsInitOnly && !field.IsLiteral)
					field.SetValue(null, MekmLanguages.Translate(type.Name + "." + field.Name, (string)field.GetValue(null)));
			}
		}

		protected static void PreTranslateEnum(Type enumType) {
			foreach (Enum value in Enum.GetValues(enumType)) MekmLanguages.TranslateEnum(value);
		}
	}

	public class TransForm : Form {
		/// <summary>Translates the texts of the form and its controls.</summary>
		public void Translate() {
			MekmLanguages.TranslateControl(GetType().Name, this);
		}

		public string Translate(string key, string text) {
			return MekmLanguages.Translate(GetType().Name + "." + key, text);
		}
	}

	public class TransUserControl : UserControl {
		/// <summary>Translates the texts of the control and its child controls.</summary>
		public void Translate() {
			MekmLanguages.TranslateControl(GetType().Name, this);
		}

		public string Translate(string key, string text) {
			return MekmLanguages.Translate(GetType().Name + "." + key, text);
		}
	}

	/// <summary>A control that sees the keys pressed in any of its children before the children do.</summary>
	public class TransUserControlKeyPreview : TransUserControl {
		/// <summary>Called for each key pressed while the focus is inside the control; Handled keeps the key from the child.</summary>
		protected virtual void OnKeyDownPreview(KeyEventArgs e) {
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			var e = new KeyEventArgs(keyData);
			OnKeyDownPreview(e);
			return e.Handled || base.ProcessCmdKey(ref msg, keyData);
		}
	}
}
