/*
 * Exposes a Note attached as the target through editable Name, Description and FileId and a
 * read-only File, writing each edit straight to the note and raising Changed only when the new
 * value differs from the stored one.
 */
using ZENTALIO.Core.Project;
using ZENTALIO.Props;
using System.ComponentModel;
using ZENTALIO.Properties;

namespace ZENTALIO.TournamentTree
{
    public class NoteProperties : CustomProperties
    {
        private Note note
        {
            // Cast on every access: before Attach the target is null and any property throws
            // NullReferenceException, and a target that is not a Note throws InvalidCastException.
            get { return (Note)this.Target; }
        }

        public string Name
        {
            get { return note.Name; }
            set
            {
                // Equals is called on the stored value, so a null stored Name throws, while a null
                // new value just compares unequal; example: setting "A" when Name is already "A"
                // writes nothing and raises no event.
                if (!note.Name.Equals(value))
                {
                    note.Name = value;
                    this.RaiseChanged();
                }
            }
        }

        public string Description
        {
            get { return note.Description; }
            set
            {
                if (!note.Description.Equals(value))
                {
                    note.Description = value;
                    this.RaiseChanged();
                }
            }
        }

        /// <summary>
        /// Has no setter, so File can only change through the note itself.
        /// </summary>
        public string File
        {
            get { return note.File; }
        }

        public string FileId
        {
            get { return note.FileId; }
            set
            {
                if (!note.FileId.Equals(value))
                {
                    note.FileId = value;
                    this.RaiseChanged();
                }
            }
        }
    }
}
