
/*
 * Three indices that choose an avatar's face, facial hair and hair.
 */
namespace FootbalTycoon.Domain
{
	public sealed class PlayerAvatar
	{
		public int FaceIndex;
		public int FacialHairIndex;
		public int HairIndex;
	}
}
