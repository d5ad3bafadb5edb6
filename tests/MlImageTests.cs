/*
 * Checks the bound MlImage against real Java images from Program.Build: that size, rotation and
 * contained properties read through, and that reading a closed image raises Java.Lang.Throwable,
 * with Acquire needing one extra Close.
 */
using Java.IO;
using Xunit;

// Each image is made as the example's host makes one: a Java MlImage from the builder, wrapped by GetObject<MlImage>.
public class MlImageTests
{
	[Fact]
	public void SizeAndRotation ()
	{
		var image = Program.Build (64, 48, 270, 1);
		Assert.Equal ((64, 48, 270), (image.Width, image.Height, image.Rotation));
	}

	[Fact]
	public void ContainedImagePropertiesAnswerFormatAndStorage ()
	{
		var properties = Assert.Single (Program.Build (4, 4, 0, 8).ContainedImageProperties);
		Assert.Equal ((8, 2), (properties.ImageFormat, properties.StorageType)); // IMAGE_FORMAT_ALPHA, STORAGE_TYPE_BYTEBUFFER
	}

	[Fact]
	public void CloseReleasesTheImage ()
	{
		var image = Program.Build (4, 4, 0, 1);
		((ICloseable) image).Close ();
		var e = Assert.Throws<Java.Lang.Throwable> (() => image.ContainedImageProperties);
		Assert.StartsWith ("java.lang.IllegalStateException", e.Message);
	}

	[Fact]
	public void AcquireKeepsTheImageAliveUntilItsConsumerCloses ()
	{
		var image = Program.Build (4, 4, 0, 1);
		image.GetInternal ().Acquire ();
		// After Acquire, this first Close leaves the image readable, and only the second one below
		// releases it.
		image.Close ();
		Assert.Single (image.ContainedImageProperties);
		image.Close ();
		Assert.Throws<Java.Lang.Throwable> (() => image.ContainedImageProperties);
	}
}
