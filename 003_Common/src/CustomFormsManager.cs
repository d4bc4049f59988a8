/*
 * Tracks open forms in a list and opens forms by type, reusing a registered instance of the exact
 * type when single-instance mode is requested.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Common
{
    public interface IFormsManager
    {
        void Register(Form form);
        void Unregister(Form form);
        Form OpenForm(Type formType);
        Form OpenForm(Type formType, bool singleton);
        DialogResult ShowDialog(Type formType);
    }

    public class CustomFormsManager : IFormsManager
    {
        protected List<Form> Forms = new List<Form>();

        private Form getFormByType(Type formType)
        {
            Form form = null;
            for(int i = 0; i < Forms.Count; i++)
            {
                // The match is on the exact type, so a registered subclass of formType is not
                // returned; the first registered match wins.
                if (Forms[i].GetType().Equals(formType))
                {
                    form = Forms[i];
                    break;
                }
            }
            return form;
        }

        public virtual void Register(Form form)
        {
            Forms.Add(form);
        }

        public virtual void Unregister(Form form)
        {
            Forms.Remove(form);
        }

        public virtual Form OpenForm(Type formType)
        {
            // Single-instance mode is the default.
            return OpenForm(formType, true);
        }

        public virtual Form OpenForm(Type formType, bool singleton)
        {
            Form form = null;
            if (singleton)
                form = getFormByType(formType);

            if (form == null)
            {
                // New forms are not added to Forms here; a form must call Register itself, and
                // Unregister when closed, for later lookups to find it.
                form = (Form)Activator.CreateInstance(formType);
                form.Show();
            }
            form.BringToFront();
            return form;
        }

        public virtual DialogResult ShowDialog(Type formType)
        {
            // Always creates a fresh modal instance; ShowDialog blocks until the dialog closes and
            // neither reads nor changes the registered list.
            Form form = (Form)Activator.CreateInstance(formType);
            return form.ShowDialog();
        }
    }
}
