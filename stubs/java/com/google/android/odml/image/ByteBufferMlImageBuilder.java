// Replacement of Google's ODML image library, which can't be had here; written from its public documentation.
package com.google.android.odml.image;

import java.nio.ByteBuffer;

/** Builds an MlImage whose storage is a ByteBuffer. */
public class ByteBufferMlImageBuilder {
  private final ByteBuffer buffer;
  private final int width;
  private final int height;
  private final int imageFormat;
  private int rotation;

  public ByteBufferMlImageBuilder(ByteBuffer byteBuffer, int width, int height, int imageFormat) {
    this.buffer = byteBuffer;
    this.width = width;
    this.height = height;
    this.imageFormat = imageFormat;
  }

  public ByteBufferMlImageBuilder setRotation(int rotation) {
    this.rotation = rotation;
    return this;
  }

  public MlImage build() {
    ImageProperties properties = new ImageProperties() {
      @Override
      public int getImageFormat() {
        return imageFormat;
      }

      @Override
      public int getStorageType() {
        return MlImage.STORAGE_TYPE_BYTEBUFFER;
      }
    };
    return new MlImage(buffer, properties, rotation, width, height);
  }
}
