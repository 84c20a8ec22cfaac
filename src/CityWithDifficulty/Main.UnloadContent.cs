/*
 * Overrides the framework's content-unload hook on Main with an empty body, so it releases nothing
 * itself.
 */
using Microsoft.Xna.Framework;

namespace CityWithDifficulty {
	public partial class Main : Game{
		protected override void UnloadContent(){}
	}
}
