/*
 * Holds an optional diagnostic message whose equality ignores letter case but requires the
 * identical runtime type, so a subclass never equals its base.
 */
using System;


namespace ZENTALIO.Core.Diagnostics
{
	public class BaseDiagnose : IDiagnose
	{
		private string text;

		public BaseDiagnose()
		{
		}

		public BaseDiagnose( string text )
		{
			this.text = text;
		}

		public string Text
		{
			get
			{
				// Null reads as empty, so default-constructed and empty-text instances are equal.
				return text ?? String.Empty;
			}
		}
		
		public override string ToString()
		{
			if( !String.IsNullOrEmpty( text ) )
			{
				return text;
			}
			
			return base.ToString();
		}
		
		public override bool Equals( object obj )
		{
			return obj is BaseDiagnose && GetType().Equals( obj.GetType() ) && Text.Equals( ((BaseDiagnose)obj).Text, StringComparison.OrdinalIgnoreCase );
		}
		
		public override int GetHashCode()
		{
			// Hashes with the same case-insensitive comparer as Equals, so "Disk" and "DISK" share
			// a hash code.
			return GetType().GetHashCode() ^ StringComparer.OrdinalIgnoreCase.GetHashCode( Text );
		}
	}
}
