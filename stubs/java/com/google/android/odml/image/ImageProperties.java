// Replacement of Google's ODML image library, which can't be had here; written from its public documentation.
package com.google.android.odml.image;

/** Properties of an image: its format and the type of its storage. */
public abstract class ImageProperties {
  ImageProperties() {}

  public abstract int getImageFormat();

  public abstract int getStorageType();
}
