// Replacement of Google's ODML image library, which can't be had here; written from its public documentation.
package com.google.android.odml.image;

import java.io.Closeable;
import java.util.Collections;
import java.util.List;

/** An image with one storage, released when the last of its references is closed. */
public class MlImage implements Closeable {
  public static final int STORAGE_TYPE_BYTEBUFFER = 2;

  private final int width;
  private final int height;
  private final int rotation;
  private final ImageProperties properties;
  private Object storage;
  private int referenceCount = 1;

  MlImage(Object storage, ImageProperties properties, int rotation, int width, int height) {
    this.storage = storage;
    this.properties = properties;
    this.rotation = rotation;
    this.width = width;
    this.height = height;
  }

  public int getWidth() {
    return width;
  }

  public int getHeight() {
    return height;
  }

  public int getRotation() {
    return rotation;
  }

  public synchronized List<ImageProperties> getContainedImageProperties() {
    if (storage == null) {
      throw new IllegalStateException("MlImage is already released");
    }
    return Collections.singletonList(properties);
  }

  @Override
  public synchronized void close() {
    if (--referenceCount == 0) {
      storage = null;
    }
  }

  public Internal getInternal() {
    return new Internal(this);
  }

  /** Gives the image's consumers one more reference to it. */
  public static final class Internal {
    private final MlImage image;

    Internal(MlImage image) {
      this.image = image;
    }

    public void acquire() {
      synchronized (image) {
        image.referenceCount++;
      }
    }
  }
}
