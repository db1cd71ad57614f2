/*
 * Three directions numbered -1, 0 and 1: Reverse, Toggle and Forward.
 */
namespace AnimationOrTween
{
	public enum Direction
	{
		Reverse = -1,
		Toggle,
		Forward,
	}
}
