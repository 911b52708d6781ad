/*
 * An exception that also holds the path that could not be deleted.
 */
using System;
namespace TELLAREX.Worker
{
	public class GTCouldNotDeleteException : Exception
	{
		public string Path { get; set; }

		public GTCouldNotDeleteException(string error, string path) : base(error)
		{
			Path = path;
		}
		
		public GTCouldNotDeleteException() : base()
		{
		}
	}
} 
