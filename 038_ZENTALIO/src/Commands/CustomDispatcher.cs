/*
 * Keeps a list of command processors without duplicates or nulls and hands each command to every
 * registered processor, the most recently registered first.
 */
using System;
using System.Collections.Generic;

namespace ZENTALIO.Commands
{
	public class CustomDispatcher
	{
		private List<ICommandProcessor> processors;
		protected List<ICommandProcessor> Processors
		{
			get
			{
				if (processors == null)
				{
					return processors = new List<ICommandProcessor>();
				}
				return processors;
			}
		}

		private int indexOf(ICommandProcessor processor)
		{
			if (processors != null && processor != null)
			{
				return processors.IndexOf(processor);				
			}
			return -1;
		}

		private bool contains(ICommandProcessor processor)
		{
			return (processors != null) && (processor != null) && processors.Contains(processor);
		}

		public void Register(ICommandProcessor processor)
		{
			if (processor != null && !contains(processor)) Processors.Add(processor);
		}

		public void Unregister(ICommandProcessor processor)
		{
			int i = indexOf(processor);
			if (i >= 0) Processors.RemoveAt(i);
		}

		private int count
		{
			get
			{
				if (processors != null) return processors.Count;
				return 0;
			}
		}

		public void Process(Command command)
		{
			if (command != null)
			{
				// Walking backwards keeps the remaining indexes valid if a processor unregisters
				// itself inside ProcessCommand; with no list yet, count is 0 and nothing runs.
				for (int i = count-1; i >= 0; i--)
				{
					processors[i].ProcessCommand(command);
				}
			}
		}
	}
}
