using System.Globalization;
using Newtonsoft.Json.Linq;

namespace DrawAStickman.Core
{
	/// <summary>
	/// A language service
	/// </summary>
	public interface ILanguageService
	{
		/// <summary>
		/// Indicates if we need to remove spaces.
		/// </summary>
		/// <value>
		///   <c>true</c> if [need remove spaces]; otherwise, <c>false</c>.
		/// </value>
		bool NeedRemoveSpaces
		{
			get;
			set;
		}

		/// <summary>
		/// Gets the culture.
		/// </summary>
		/// <value>
		/// The culture.
		/// </value>
		Culture Culture
		{
			// There is no setter here; the only way the interface offers to change culture is
			// SetCulture, which takes a CultureInfo, not this Culture type.
			get;
		}

		/// <summary>
		/// Set the culture.
		/// </summary>
		/// <param name="culture"></param>
		void SetCulture(CultureInfo culture);

		/// <summary>
		/// Get the string for the specified key
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		string GetString(string key);
	}
}
