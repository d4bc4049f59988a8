/*
 * Property objects for text views. They hold a syntax kind that maps both ways to the editor's
 * SyntaxLanguage. File views add the file path, the file name and an expandable encoding, and
 * changes to that encoding are forwarded as this object's Changed notification. Only the Syntax
 * setter and the encoding's Changed event call RaiseChanged, so SetSyntax, the SyntaxLanguage
 * setter and SetFile update state without notifying.
 */
using System;
using System.Text;
using System.ComponentModel;

using Common.SynEdit.Syntax;

namespace ZENTALIO.Props {
  public class CustomTextViewProperties : CustomProperties, ITextViewProperties {
    public CustomTextViewProperties() {
    }

    TextSyntaxEnum syntax;
    public TextSyntaxEnum Syntax {
      get {
        return syntax;
      }
      set {
        // Changed is raised only on an actual change, so assigning the current value does nothing.
        if(syntax != value) {
          syntax = value;
          RaiseChanged();
        }
      }
    }

    /// <summary>
    /// Writes the field directly, so unlike Syntax it raises no Changed notification.
    /// </summary>
    public void SetSyntax(SyntaxLanguage syntaxLanguage) {
      syntax = syntaxLanguageToFileViewSyntax(syntaxLanguage);
    }

    /// <summary>
    /// Hidden from the property grid. It is a view onto the same syntax field, converted on each
    /// get and set.
    /// </summary>
    [Browsable(false)]
    public SyntaxLanguage SyntaxLanguage {
      get {
        return fileViewSyntaxToSyntaxLanguage(syntax);
      }
      set {
        syntax = syntaxLanguageToFileViewSyntax(value);
      }
    }

    /// <summary>
    /// Values without a case fall to None. Every listed case maps back to itself through
    /// syntaxLanguageToFileViewSyntax, e.g. ADIF gives ADI, which gives ADIF again.
    /// </summary>
    SyntaxLanguage fileViewSyntaxToSyntaxLanguage(TextSyntaxEnum value) {
      switch(value) {
        case TextSyntaxEnum.Text:
          return SyntaxLanguage.None;
        case TextSyntaxEnum.HTML:
          return SyntaxLanguage.HTML;
        case TextSyntaxEnum.Cabrillo:
          return SyntaxLanguage.Cab;
        case TextSyntaxEnum.ADIF:
          return SyntaxLanguage.ADI;
        case TextSyntaxEnum.EDI:
          return SyntaxLanguage.Ediii;
        case TextSyntaxEnum.XML:
          return SyntaxLanguage.XML;
        case TextSyntaxEnum.CSharp:
          return SyntaxLanguage.CSharp;
        case TextSyntaxEnum.VB:
          return SyntaxLanguage.VB;
        default:
          return SyntaxLanguage.None;
      }
    }

    /// <summary>
    /// Inverse of the mapping above; unlisted languages become Text.
    /// </summary>
    TextSyntaxEnum syntaxLanguageToFileViewSyntax(SyntaxLanguage value) {
      switch(value) {
        case SyntaxLanguage.None:
          return TextSyntaxEnum.Text;
        case SyntaxLanguage.HTML:
          return TextSyntaxEnum.HTML;
        case SyntaxLanguage.Cab:
          return TextSyntaxEnum.Cabrillo;
        case SyntaxLanguage.ADI:
          return TextSyntaxEnum.ADIF;
        case SyntaxLanguage.Ediii:
          return TextSyntaxEnum.EDI;
        case SyntaxLanguage.XML:
          return TextSyntaxEnum.XML;
        case SyntaxLanguage.CSharp:
          return TextSyntaxEnum.CSharp;
        case SyntaxLanguage.VB:
          return TextSyntaxEnum.VB;
        default:
          return TextSyntaxEnum.Text;
      }
    }
  }

  [DefaultProperty("FileName")]
  public class CustomFileViewProperties : CustomTextViewProperties {

    public CustomFileViewProperties() {
      encoding = new ExpandableEncoding();
      // Relays edits to the encoding as Changed on this object.
      encoding.Changed += delegate {
        RaiseChanged();
      };
    }

    string fileName = String.Empty;
    public string FileName {
      get {
        return fileName;
      }
    }

    string filePath = String.Empty;
    public string FilePath {
      get {
        return filePath;
      }
    }

    ExpandableEncoding encoding;
    public ExpandableEncoding Encoding {
      get {
        return encoding;
      }
    }

    /// <summary>
    /// Keeps the full path and derives the name with Path.GetFileName, e.g. C:\logs\test.adi gives
    /// test.adi.
    /// </summary>
    public void SetFile(string value) {
      filePath = value;
      fileName = System.IO.Path.GetFileName(value);
    }

    public void SetEncoding(string encoding) {
      // Lock and Unlock bracket the encoding change. Unlock sits in finally, so it runs even if
      // the assignment throws.
      Lock();
      try {
        this.encoding.Encoding = encoding;
      } finally {
        Unlock();
      }
    }
  }
}
