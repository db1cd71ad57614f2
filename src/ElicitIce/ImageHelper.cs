/*
 * Callback type that takes one string, a path to an image, and returns nothing.
 */
namespace ElicitIce
{
	public delegate void ImageResultFunc(string pathToImg);
}
