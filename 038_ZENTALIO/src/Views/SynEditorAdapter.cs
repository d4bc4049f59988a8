/*
 * Keeps a SynEditorControl and a SynEditorParams object in step for three display options: showing
 * special characters, line numbers and current-line highlighting. SetParams checks and stores the
 * params and then calls applyParams. applyParams copies each saved value through the adapter's
 * property setters. Each setter changes the editor and also writes the value back into the stored
 * params. Before SetParams is called, the setters change only the editor.
 */
using Common.SynEdit;
using ZENTALIO.Params;
using System;

namespace ZENTALIO.Views
{
    public class SynEditorAdapter
    {
        SynEditorControl synEditor;
        SynEditorParams editorParams;

        public SynEditorAdapter(SynEditorControl synEditor)
        {
            if (synEditor == null)
            {
                throw new ArgumentNullException("synEditor");
            }

            this.synEditor = synEditor;
        }

        public void SetParams(IParams editorParams)
        {
            if (editorParams == null)
            {
                throw new ArgumentNullException("editorParams");
            }
            else if (!(editorParams is SynEditorParams))
            {
                // Any IParams that is not a SynEditorParams is rejected, so the cast below cannot
                // fail.
                throw new ArgumentException("editorParams must inherits from SynEditorParams");
            }

            // The params are stored before applyParams runs, so the setters write each value back
            // into this same object.
            this.editorParams = (SynEditorParams)editorParams;
            this.applyParams();
        }

        private void applyParams()
        {
            ShowSpecial = editorParams.ShowSpecial;
            ShowLineNumbers = editorParams.ShowLineNumbers;
            HighlightCurrentLine = editorParams.HighlightCurrentLine;
        }

        public bool ShowSpecial
        {
            // The getter reads only ShowWhitespace; ShowEOLMarker is assumed to match because the
            // setter always sets both to the same value.
            get { return synEditor.ShowWhitespace; }
            set
            {
                synEditor.ShowWhitespace = value;
                synEditor.ShowEOLMarker = value;

                if (editorParams != null)
                {
                    editorParams.ShowSpecial = value;
                }
            }
        }
        public bool ShowLineNumbers
        {
            get { return synEditor.ShowLineNumbers; }
            set
            {
                synEditor.ShowLineNumbers = value;

                if (editorParams != null)
                {
                    // The value written back is the one read from the editor after the assignment.
                    editorParams.ShowLineNumbers = this.ShowLineNumbers;
                }
            }
        }
        public bool HighlightCurrentLine
        {
            get { return synEditor.HighLightActiveLine; }
            set
            {
                synEditor.HighLightActiveLine = value;

                if (editorParams != null)
                {
                    editorParams.HighlightCurrentLine = this.HighlightCurrentLine;
                }
            }
        }
    }
}
