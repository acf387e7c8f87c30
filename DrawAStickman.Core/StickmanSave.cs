using System.Collections.Generic;
using Microsoft.Xna.Framework;
using System.Runtime.Serialization;

namespace DrawAStickman.Core
{
	/// <summary>
	/// The save data for a stickman
	/// </summary>
	[DataContract]
	public struct StickmanSave
	{
		/// <summary>
		/// The stickman leg positions as an array
		/// </summary>
		[DataMember]
		public List<List<Vector2>> Nodes;

		/// <summary>
		/// The stickman leg colors as an array
		/// </summary>
		[DataMember]
		public List<Color> Colors;
	}
}
