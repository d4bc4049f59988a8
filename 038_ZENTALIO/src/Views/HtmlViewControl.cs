/*
 * Shows report HTML in a WebBrowser or, when one cannot be made, as tag-free text in a read-only
 * text box; the constructor creates exactly one of the two, and SetHtmlText and ProcessCommand
 * branch on which field is set.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZENTALIO.Commands;

namespace ZENTALIO.Views
{
	/// <summary>
	/// Shows an HTML report in the platform's browser control; where the platform has none (Mono
	/// ships no browser engine), the report's text without its tags is shown instead.
	/// </summary>
	public class HtmlViewControl : UserControl
	{
		private WebBrowser browser;
		private TextBox textBox;

		public HtmlViewControl()
		{
			try
			{
				// On Mono the throw sends control to the same fallback as a failing WebBrowser
				// constructor.
				if (Type.GetType("Mono.Runtime") != null)
					throw new PlatformNotSupportedException();
				browser = new WebBrowser();
				browser.Dock = DockStyle.Fill;
				Controls.Add(browser);
			}
			catch (Exception)
			{
				browser = null;
				textBox = new TextBox();
				textBox.Multiline = true;
				textBox.ReadOnly = true;
				textBox.ScrollBars = ScrollBars.Both;
				textBox.Dock = DockStyle.Fill;
				Controls.Add(textBox);
			}
		}

		public void SetHtmlText(string text)
		{
			if (browser != null)
			{
				browser.DocumentText = text ?? string.Empty;
				return;
			}
			string plain = Regex.Replace(text ?? string.Empty, @"<(style|script|head)[^>]*>.*?</\1>", string.Empty, RegexOptions.IgnoreCase | RegexOptions.Singleline);
			plain = Regex.Replace(plain, @"<(br|/p|/tr|/h\d)[^>]*>", Environment.NewLine, RegexOptions.IgnoreCase);
			plain = Regex.Replace(plain, @"</t[dh]>", "\t", RegexOptions.IgnoreCase);
			// Tags are stripped before entities are decoded, so an encoded "&lt;" ends as a
			// literal "<" instead of being removed; e.g. "<tr><td>A</td><td>&amp;</td></tr>"
			// becomes "A", tab, "&", tab, newline.
			textBox.Text = System.Net.WebUtility.HtmlDecode(Regex.Replace(plain, "<[^>]*>", string.Empty));
		}

		public void ProcessCommand(Command command)
		{
			// Print needs the browser, and Copy and SelectAll need the text box; any other command
			// is ignored.
			if (command.Kind == CommandKind.Print && browser != null)
				browser.ShowPrintDialog();
			else if (command.Kind == CommandKind.Copy && textBox != null)
				textBox.Copy();
			else if (command.Kind == CommandKind.SelectAll && textBox != null)
				textBox.SelectAll();
		}
	}
}
