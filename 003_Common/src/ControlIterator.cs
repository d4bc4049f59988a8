/*
 * Flattens a control tree into one list, built on the first read of Controls and reused until
 * Reset or a new start control clears it.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common
{
    public class ControlIterator
    {
        List<Control> list;
        Control startControl;
        bool loaded;

        public ControlIterator(Control start)
        {
            startControl = start;
        }

        /// <summary>
        /// Walks depth-first, each parent before its children, in Controls-collection order: if the
        /// start control holds a panel (containing a button) and then a label, the list is panel,
        /// button, label; the start control itself is not included.
        /// </summary>
        private void visitControls(Control cc)
        {
            foreach (Control c in cc.Controls)
            {
                list.Add(c);
                if (c.Controls.Count > 0)
                    visitControls(c);
            }
        }

        public void Reset()
        {
            // Clears the same list instance, so a list returned earlier by Controls is emptied
            // too.
            if (list != null)
                list.Clear();
            loaded = false;
        }

        public Control StartControl
        {
            get { return startControl; }
            set
            {
                Reset();
                startControl = value;
            }
        }

        public List<Control> Controls
        {
            get
            {
                if (list == null)
                    list = new List<Control>();
                if (!loaded)
                {
                    visitControls(startControl);
                    loaded = true;
                }
                return list;
            }
        }
    }
}
