using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Timers;

namespace Torleren.EnvironmentManager
{
	/// <summary>
	/// Manages an array of ScadaProducts. Added methods to find/remove products from the array.
	/// </summary>
	public class ScadaProductArray : CollectionBase
	{
		/// <summary>
		/// Clean constructor.
		/// </summary>
		public ScadaProductArray()
		{
		}

		/// <summary>
		/// Returns the product corresponding to the index.
		/// </summary>
		public ScadaProduct this[int Index]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing, so callers must
				// null-check.
				if (Index >= 0 && Index < List.Count)
				{
					return (ScadaProduct)List[Index];
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Returns the product corresponding to the name.
		/// </summary>
		public ScadaProduct this[string Name]
		{
			get
			{
				// Matching is case-insensitive on the stored name against the core name derived
				// from the lowercased argument; the first match wins.
				string coreName = ScadaProduct.GetCoreName(Name.ToLower());
				foreach (ScadaProduct appVersion in List)
				{
					if (appVersion.Name.ToLower() == coreName)
					{
						return appVersion;
					}
				}

				return null;
			}
		}

		/// <summary>
		/// Adds the specified product to the collection.
		/// If a product already exists at the same location, then replace it (new product becomes active).
		/// </summary>
		/// <param name="product">The product to add.</param>
		public bool Add(ScadaProduct product)
		{
			bool success = false;

			// Any entry with the same ini path, and the same version when minor versions are
			// supported, is removed before the new product is read. This happens whether or not
			// the ini read below succeeds.
			RemoveDuplicateProducts(product);

			if (product.ReReadINI())
			{
				CodeUtilities.ReportProgress(0, 
					string.Format("Reading: {0} - {1}...", product.Brand, product.Version));
				product.EnumerateProjects();
				List.Add(product);
				success = true;
			}

			return success;
		}

		/// <summary>
		/// Adds the specified product to the collection.
		/// If a product already exists at the same location, then replace it (new product becomes active).
		/// </summary>
		/// <param name="iniPath">The path to the ini file.</param>
		public ScadaProduct Add(string iniPath)
		{
			// A constructor failure is swallowed and reported as a null return, the same as an ini
			// read failure.
			ScadaProduct product = null;
			try
			{
				//add the item
				product = new ScadaProduct(iniPath);
			}
			catch ( Exception ) {}

			if (product != null)
			{
				if (!Add( product ))
				{
					product = null;
				}
			}

			return product;
		}

        /// <summary>
        /// Disables the monitoring timer and removes the product from the manager collection.
        /// </summary>
        /// <param name="product">The product (app version) to remove.</param>
        public void Remove(ScadaProduct product)
        {
            // Make sure this app version isn't looking for changes
            product.EnableMonitoringOfMasterDBF(false);

            // Remove it from the collection
            List.Remove(product);
        }

		public static void EnumerateStoreForMoreProducts()
		{
			Debug.WriteLine(string.Format("EnumerateStoreForMoreProducts: Entry Products {0}", ProductManager.Instance.Products.Count));
			
			// find in the folders anything that is recognised.
			foreach (string path in Directory.GetDirectories( ProductManager.GetBaseStorageFolder() )) 
			{
				string productIniPath = FindAnINIPath( path );
				if (productIniPath.Length != 0)
				{
					ScadaProduct product = new ScadaProduct( productIniPath, path );
					ReplaceIfDuplicate( product );
					product.StorageFlags |= ScadaProduct.StoreageEnums.FromLocalStore;
				}
			}

			if (Settings.Default.ListGlobalStore && Settings.Default.GlobalStorePath.Length > 0 && Directory.Exists( Settings.Default.GlobalStorePath ))
			{
				foreach (string path in Directory.GetDirectories( Settings.Default.GlobalStorePath ))
				{
					string productIniPath = FindAnINIPath( path );
					if (productIniPath.Length != 0)
					{
						ScadaProduct product = new ScadaProduct( productIniPath, path );
						ReplaceIfDuplicate( product );
						product.StorageFlags |= ScadaProduct.StoreageEnums.FromGlobalStore;
					}
				}
			}

			Debug.WriteLine(string.Format("EnumerateStoreForMoreProducts: Exit Products {0}", ProductManager.Instance.Products.Count));
		}
		
		/// <summary>
		/// Expects folder names of the form "&lt;short version&gt;_(...)". For example,
		/// "7.20_(copy)" looks up a product whose ShortVersion equals "7.20". The prefix must be at
		/// least two characters. An empty string means no match.
		/// </summary>
		public static string FindAnINIPath( string storagePath )
		{
			string folderName = Path.GetFileName( storagePath );
			int stringPos = folderName.IndexOf("_(");
			string iniFile = "";

			Debug.WriteLine(string.Format("FindAnINIPath: Path {0} Version {1} Product Count {2}", 
				storagePath, folderName, ProductManager.Instance.Products.Count ));

			// if we found "_("
			if (stringPos >= 2)
			{
				folderName = folderName.Substring( 0, stringPos );

				foreach (ScadaProduct product in ProductManager.Instance.Products)
				{
					if (product.ShortVersion.Equals( folderName ))
					{
						iniFile = product.INIPath;
						break;
					}
				}
			}

			return iniFile;
		}

		/// <summary>
		/// Remove any duplicate products from the product list.
		/// </summary>
		public static void RemoveDuplicateProducts()
		{
			// Pairs are compared by ini path ignoring case, and by version as well when
			// MinorVersionSupport is on. Of each duplicate pair, the earlier entry is marked and
			// the later one is kept. Removal is deferred until after the scan so indexes stay
			// valid while looping.
			if (ProductManager.Instance.Products.Count <= 1) return;

			List<ScadaProduct> duplicates = new List<ScadaProduct>();

			for (int i = 0; i < ProductManager.Instance.Products.Count-1; i++ )
			{
				for (int j = i+1; j < ProductManager.Instance.Products.Count; j++ )
				{
					if ((string.Compare( ProductManager.Instance.Products[i].INIPath, ProductManager.Instance.Products[j].INIPath, true ) == 0))
					{
						if ( !Settings.Default.MinorVersionSupport 
							|| string.Compare(ProductManager.Instance.Products[i].Version, ProductManager.Instance.Products[j].Version, true) == 0)
						{
							// add to list to be delete, don't delete now_as it would crash the for loop
							duplicates.Add(ProductManager.Instance.Products[i]);
							break;
						}
					}
				}
			}

			foreach (ScadaProduct duplicate in duplicates)
			{
				ProductManager.Instance.Products.Remove(duplicate);
			}
		}

		public static bool RemoveDuplicateProducts( ScadaProduct product )
		{
			bool found = false;

			foreach (ScadaProduct existing in ProductManager.Instance.Products)
			{
				if ((string.Compare(product.INIPath, existing.INIPath, true) == 0))
				{
					if ( !Settings.Default.MinorVersionSupport 
						|| string.Compare(product.Version, existing.Version, true) == 0)
					{
						Debug.WriteLine( string.Format("Remove: this.List.Remove {0} {1}", existing.Version, product.Version ));
						// Only the first match is removed. The loop breaks at once, which is also
						// required because removing during a foreach would invalidate the
						// enumerator.
						ProductManager.Instance.Products.Remove( existing );
						found = true;
						break;
					}
				}
			}

			return found;
		}

		/// <summary>
		/// The new product is always appended, and any matching old entry is dropped. The return
		/// value only says whether a replacement happened.
		/// </summary>
		public static bool ReplaceIfDuplicate( ScadaProduct product )
		{
			bool found = false;

			ScadaProduct duplicate = null;
			foreach (ScadaProduct existing in ProductManager.Instance.Products)
			{
				if ((string.Compare(product.INIPath, existing.INIPath, true) == 0))
				{
					if ( !Settings.Default.MinorVersionSupport 
						|| string.Compare(product.Version, existing.Version, true) == 0)
					{
						found = true;
						duplicate = existing;
						break;
					}
				}
			}

			if (found)
			{
				ProductManager.Instance.Products.Remove( duplicate );
			}

			ProductManager.Instance.Products.Add( product );
			return found;		
		}
	}
}
