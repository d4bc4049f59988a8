/*
 * Shows the wait cursor from construction until Dispose, which restores the cursor that was
 * current before, so a using block scopes it.
 */
using System;
using System.Windows.Forms;

namespace ZENTALIO.Forms
{
    public class WaitCursor : IDisposable
    {
        private Cursor oldCursor = null;

        public WaitCursor()
        {
            oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
        }

        public void Dispose()
        {
            Cursor.Current = oldCursor;
        }
    }
}
