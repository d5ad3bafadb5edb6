/*
 * Builds a Java MlImage with raw JNI calls on ByteBufferMlImageBuilder and wraps it in the
 * binding. It prints the image's size, rotation and contained image properties, then shows the
 * close order. After GetInternal().Acquire(), one Close leaves the image usable, and the next
 * Close releases it, so reading its properties afterwards throws a Java exception.
 */
using System;
using Android.Runtime;
using Xamarin.Google.Android.Odml.Image;

public static class Program
{
	// Arguments: width, height, rotation and image format (1 is MlImage.IMAGE_FORMAT_RGBA), in that order.
	public static void Main (string [] args)
	{
		// An argument past the end of args falls back to the given default, and an argument that
		// is not an integer makes int.Parse throw.
		int Arg (int index, int value) => args.Length > index ? int.Parse (args [index]) : value;
		var image = Build (Arg (0, 640), Arg (1, 480), Arg (2, 90), Arg (3, 1));
		Console.WriteLine ($"Width {image.Width}, Height {image.Height}, Rotation {image.Rotation}");
		foreach (var properties in image.ContainedImageProperties)
			Console.WriteLine ($"ImageFormat {properties.ImageFormat}, StorageType {properties.StorageType}");
		image.GetInternal ().Acquire ();
		((Java.IO.ICloseable) image).Close ();
		Console.WriteLine ($"GetInternal ().Acquire (), Close (): still holds {image.ContainedImageProperties.Count} image");
		image.Close ();
		try {
			// This comes after the second Close, which ends the image, so the Java side throws and
			// the error arrives here as Java.Lang.Throwable.
			_ = image.ContainedImageProperties;
		} catch (Java.Lang.Throwable e) {
			Console.WriteLine ($"Close () again, then ContainedImageProperties: {e.Message}");
		}
	}

	// The host's part, as an app's Java side would do it: builds a Java MlImage from a ByteBuffer
	// (4 bytes a pixel) and hands its handle to the binding.
	public static MlImage Build (int width, int height, int rotation, int imageFormat)
	{
		var byteBufferClass = JNIEnv.FindClass ("java/nio/ByteBuffer");
		// ByteBuffer.allocate gets width * height * 4 bytes, so the defaults give 640 * 480 * 4 =
		// 1,228,800.
		var buffer = JNIEnv.CallStaticObjectMethod (byteBufferClass, JNIEnv.GetStaticMethodID (byteBufferClass, "allocate", "(I)Ljava/nio/ByteBuffer;"), new JValue (width * height * 4));
		var builderClass = JNIEnv.FindClass ("com/google/android/odml/image/ByteBufferMlImageBuilder");
		var builder = JNIEnv.NewObject (builderClass, JNIEnv.GetMethodID (builderClass, "<init>", "(Ljava/nio/ByteBuffer;III)V"),
			new JValue (buffer), new JValue (width), new JValue (height), new JValue (imageFormat));
		JNIEnv.CallObjectMethod (builder, JNIEnv.GetMethodID (builderClass, "setRotation", "(I)Lcom/google/android/odml/image/ByteBufferMlImageBuilder;"), new JValue (rotation));
		var image = JNIEnv.CallObjectMethod (builder, JNIEnv.GetMethodID (builderClass, "build", "()Lcom/google/android/odml/image/MlImage;"));
		// TransferLocalRef lets the wrapper take a global reference and delete the local one
		// returned by build, so the caller must not delete it again.
		return Java.Lang.Object.GetObject<MlImage> (image, JniHandleOwnership.TransferLocalRef)!;
	}
}
