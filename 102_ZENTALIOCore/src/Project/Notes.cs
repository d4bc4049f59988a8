/*
 * A note container whose folder defaults to "Notes" until one is set. It can find a note by file
 * id or by file name.
 */
using System;
using System.IO;
using ZENTALIO.Core.Base;

namespace ZENTALIO.Core.Project
{
    public class Notes : TournamentContainer<Note>, IRelativeFolderItem
    {
        private string folder;
        public string Folder
        {
            // Setting null restores the default folder name.
            get { return folder ?? "Notes"; }
            set { folder = value; }
        }

        public Note AddNote()
        {
            return (Note)Add( typeof( Note ) );
        }

        public Note GetNoteByFileId( string fileId )
        {
            // Two passes: an id match anywhere wins over a file-name match. The second pass
            // compares the full File value or its name without extension, ignoring case, so
            // "intro" matches "intro.txt".
            for( int a = 0; a < Count; a++ )
            {
                if( this[ a ].FileId.Equals( fileId, StringComparison.OrdinalIgnoreCase ) )
                    return this[ a ];
            }

            for( int b = 0; b < Count; b++ )
            {
                if( this[ b ].File.Equals( fileId, StringComparison.OrdinalIgnoreCase ) ||
                    Path.GetFileNameWithoutExtension( this[ b ].File ).Equals( fileId, StringComparison.OrdinalIgnoreCase ) )
                    return this[ b ];
            }

            // Returns null when neither pass matches.
            return null;
        }
    }
}
