/*
 * Holds the product's GUID and Version in one lazily created instance; both stay at their defaults
 * (Guid.Empty and null) until a caller sets them.
 */
using System;

namespace MelteRel.Core
{
	public class ProductInfo
	{
		private ProductInfo() { }

		private static ProductInfo mProductInfo;

		private Guid mProductID;
		private Version mVersion; 

		public static ProductInfo Instance
		{
			get
			{
				if (mProductInfo == null)
				{
					mProductInfo = new ProductInfo();
				}
				return mProductInfo;
			}
		}

        public Guid ProductID
		{
			get{
				return mProductID;
				}
			set{
				mProductID=value;
				}
		}

        public Version Version
        {
            get { return mVersion; }
            set { mVersion = value; }
        }
	}
}
