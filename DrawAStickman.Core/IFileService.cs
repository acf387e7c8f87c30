using System;
using System.IO;
using System.IO.IsolatedStorage;

namespace DrawAStickman.Core
{
	/// <summary>
	/// Operations for reading and writing to the file system
	/// </summary>
	public interface IFileService
	{
		/// <summary>
		/// Delete the specified path.
		/// </summary>
		/// <param name="path">Path to the file</param>
		void Delete(string path);

		/// <summary>
		/// Read from the specified path with a given callback.
		/// </summary>
		/// <param name="path">Path to the file</param>
		/// <param name="callback">What to do with the stream.</param>
		void Read(string path, Action<Stream> callback);

		/// <summary>
		/// Write to the specified path. Don't dispose, this is done internally.
		/// </summary>
		/// <param name="path">Path to the file.</param>
		/// <param name="callback">A callback when the stream is opened for writing.</param>
		void Write(string path, Action<Stream> callback);

		/// <summary>
		/// Open the URL
		/// </summary>
		/// <param name="url">URL </param>
		/// <returns></returns>
		bool OpenURL(string url);
	}
}
