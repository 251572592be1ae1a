// Stands in for DevExpress.Utils.ImageCollection and ImageCollectionStreamer: a list of images of
// one size, and the form a designer stores it in.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.Utils
{
	[Serializable]
	public class ImageCollectionStreamer
	{
		private readonly Image[] m_Images;

		public ImageCollectionStreamer(ImageCollection collection)
		{
			m_Images = collection.Images.ToArray();
		}

		internal Image[] Images
		{
			get { return m_Images ?? new Image[0]; }
		}
	}

	public class ImageCollection : Component, ISupportInitialize
	{
		private readonly List<Image> m_Images = new List<Image>();

		public ImageCollection()
		{
		}

		public ImageCollection(IContainer container)
		{
			container.Add(this);
		}

		public Size ImageSize { get; set; } = new Size(16, 16);

		public List<Image> Images
		{
			get { return m_Images; }
		}

		/// <summary>The stored images; a missing stream (null) leaves the collection empty.</summary>
		public ImageCollectionStreamer ImageStream
		{
			get { return new ImageCollectionStreamer(this); }
			set
			{
				m_Images.Clear();
				if (null != value)
					m_Images.AddRange(value.Images);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
