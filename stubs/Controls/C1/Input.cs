// Stand-in for ComponentOne C1Input's C1NumericEdit (C1.Win.C1Input): a text box whose Value is typed by DataType.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
	public enum DropDownControlButtonFlags { None }

	public enum ErrorActionEnum { ResetValue, SetValueOnError }

	public class ErrorInfo
	{
		public ErrorActionEnum ErrorAction { get; set; }
		public string ErrorMessage { get; set; }
		public string ErrorMessageCaption { get; set; }
		/// <summary>
		/// Stored only: this stub never shows a message for bad input, while C1Input shows
		/// ErrorMessage in a message box when ShowErrorMessage is true.
		/// </summary>
		public bool ShowErrorMessage { get; set; }
		public object ValueOnError { get; set; }
	}

	public class C1NumericEdit : TextBox, ISupportInitialize
	{
		Type dataType = typeof(double);
		object value = 0d;
		ErrorInfo errorInfo = new ErrorInfo();

		public C1NumericEdit()
		{
			Text = Format(value);
		}

		public Type DataType
		{
			get { return dataType; }
			set { dataType = value; this.Value = Convert.ChangeType(0, value); }
		}

		public ErrorInfo ErrorInfo { get { return errorInfo; } }

		public DropDownControlButtonFlags VisibleButtons { get; set; }

		// The text as typed ("1,5" or "1.5"); text that is no number of DataType gives the last good value
		// (ResetValue) or ErrorInfo.ValueOnError (SetValueOnError).
		public object Value
		{
			get
			{
				object v = Parse(Text, dataType);
				if (v != null)
					return v;
				if (errorInfo.ErrorAction == ErrorActionEnum.SetValueOnError && errorInfo.ValueOnError != null)
					return Convert.ChangeType(errorInfo.ValueOnError, dataType);
				return value;
			}
			set
			{
				this.value = Convert.ChangeType(value, dataType);
				Text = Format(this.value);
			}
		}

		protected override void OnValidated(EventArgs e)
		{
			Value = Value;
			base.OnValidated(e);
		}

		static string Format(object v)
		{
			return Convert.ToString(v, CultureInfo.CurrentCulture);
		}

		internal static object Parse(string text, Type type)
		{
			try
			{
				string s = text.Trim().Replace(',', '.');
				if (s.Length == 0)
					return null;
				return Convert.ChangeType(s, type, CultureInfo.InvariantCulture);
			}
			catch (FormatException) { return null; }
			catch (OverflowException) { return null; }
			catch (InvalidCastException) { return null; }
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
