/*
 * Keeps one shared instance holding the list of products and two label maps, one keyed by product
 * version and one by lower-cased INI path, each stored as XML in a per-version folder under common
 * application data. Construction loads both maps from disk, then adds labels parsed from the names
 * of set folders in the storage folder and saves the maps again. ReadProductData loads the product
 * list from its XML file when nothing is loaded and drops invalid products; once products are
 * loaded, it instead re-reads each product's INI and removes any that fail. Both paths then search
 * the store for more products. Save writes the list back, and UpdateProductLabel replaces a
 * product's two labels and saves the maps.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Data;
using System.Xml;
using System.Diagnostics;

namespace Torleren.EnvironmentManager
{
  /// <summary>
  /// Singleton class which manages all scada product data.
  /// 
  /// Handles reading and storing SCADA product data and labels.
  /// </summary>
  public sealed class ProductManager
  {
    #region CONSTANTS
    /// <summary>
    /// Replaced wholesale when ReadProductData deserializes the XML file; Save writes this list
    /// out.
    /// </summary>
    public ScadaProductArray Products = new ScadaProductArray();
    #endregion

    #region Constructor
    /// <summary>
    /// Loading must come first: ReReadCommonFileLabels adds to versionLabelDictionary, which is
    /// only created by LoadLabelDictionarys.
    /// </summary>
    ProductManager()
    {
      LoadLabelDictionarys();
      ReReadCommonFileLabels();
    }
    #endregion


    #region Properties
    /// <summary>
    /// Built once by the static readonly initializer, so every caller shares the same object and
    /// its label maps.
    /// </summary>
    public static ProductManager Instance
    {
      get { return productMan; }
    }
    /// <summary>
    /// An empty list counts as not loaded, so the next ReadProductData takes the file-loading path
    /// again.
    /// </summary>
    public bool IsLoaded
    {
      get { return (Products != null && Products.Count > 0); }
    }
    public static string GetBaseStorageFolder()
    {
      // The storage folder sits beside the executable; ECFArchive strips this prefix from file
      // paths to form entry names.
      return Path.Combine(Application.StartupPath, "StoredProgramFiles");
    }
    public string BaseStorageFolder
    {
      get
      {
        return GetBaseStorageFolder();
      }
    }

    private string DataPath
    {
      get
      {
        // The folder name includes the short assembly version, so each version of the program
        // keeps its own data files.
        return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            String.Format("{0}\\{1} {2}", "Zallanex Electric", "Environment Manager", CodeUtilities.AssemblyVersionShort));
      }
    }
    private string VersionLabelDictionaryPath
    {
      get
      {
        return Path.Combine(DataPath, "VersionLabelDictionary.xml");
      }
    }
    private string INILabelDictionaryPath
    {
      get
      {
        return Path.Combine(DataPath, "INILabelDictionary.xml");
      }
    }

    private string ScadaProductsPath
    {
      get
      {
        return Path.Combine(DataPath, "ScadaProducts.xml");
      }
    }

    #region Citech/Vijeo folders

    public string CommonFilesFolder
    {
      get
      {
        string commonFilesFolder = "";

        // On a 64-bit OS the 32-bit common files folder is returned; an unset variable gives null.
        if (CodeUtilities.Is64BitOS())
          commonFilesFolder = Environment.GetEnvironmentVariable("CommonProgramFiles(x86)");
        else
          commonFilesFolder = Environment.GetEnvironmentVariable("CommonProgramFiles");

        return commonFilesFolder;
      }
    }
    public string QuameViaFolder
    {
      get
      {
        return "QuameVia";
      }
    }

    public string TorlerenFolder
    {
      get
      {
        return "Torleren";
      }
    }

    public string VijeoFolder
    {
      get
      {
        return "Zallanex Electric Shared\\Vijeo Torleren";
      }
    }

    private string GetRegisteredCiTransDLLPath()
    {
      string rtnLocation = "";
      string clsid = "E455B364-67AE-11d1-92E9-00802963D3A4";
      string subKey = "Software";
      // On a 64-bit OS the 32-bit class registration lives under Wow6432Node, giving
      // Software\Wow6432Node\Classes\CLSID\{id}\InprocServer32.
      subKey += CodeUtilities.Is64BitOS() ? "\\Wow6432Node" : "";
      subKey += "\\Classes\\CLSID\\{" + clsid + "}\\InprocServer32";

      RegistryKey machineRegistry = Registry.LocalMachine;
      try
      {
        using (RegistryKey key = machineRegistry.OpenSubKey(subKey, false))
        {
          // The key's default value holds the DLL path, returned lower-cased. A missing key leaves
          // key null, so the resulting exception is caught and "" is returned.
          rtnLocation = key.GetValue("").ToString().ToLower();
        }
      }
      catch { }//Doesn't exist
      finally
      {
        machineRegistry.Close();
      }

      return rtnLocation;
    }



    #endregion
    #endregion



    #region Methods
    public void ReReadCommonFileLabels()
    {
      //Load all valid store folders into dictionary
      if (Directory.Exists(BaseStorageFolder))
      {
        // Each folder name yields a version and a label. A label is added only when it is
        // non-empty and the version has no label yet, so labels loaded from XML win over folder
        // names.
        string[] setFolders = Directory.GetDirectories(BaseStorageFolder);
        foreach (string setFolder in setFolders)
        {
          string setName = Path.GetFileName(setFolder);
          string version = ScadaProduct.GetProductVersionFromSetFolderName(setName);
          string label = ScadaProduct.GetProductLabelFromSetFolderName(setName);
          if (label.Length > 0 && !versionLabelDictionary.ContainsKey(version))
            versionLabelDictionary.Add(version, label);
        }
      }
      else
        Directory.CreateDirectory(BaseStorageFolder);

      // Runs even when the storage folder was just created and no labels were added.
      SaveLabelDictionarys();
    }

    public void UpdateProductLabel(ScadaProduct product)
    {
      //Update Version/IPCKey dictionary
      if (versionLabelDictionary.ContainsKey(product.Version))
      {
        // Removing before adding lets an empty label clear the entry instead of storing "".
        versionLabelDictionary.Remove(product.Version);
      }
      if (product.VersionLabel.Length > 0)
        versionLabelDictionary.Add(product.Version, product.VersionLabel);

      //Update INIPath/IPCKey dictionary
      //! Use lower case for unique INIPath keys (case could change)
      if (iniLabelDictionary.ContainsKey(product.INIPath.ToLower()))
      {
        // Keys are lower-cased so LookupINIProductLabel finds them whatever case the path arrives
        // in.
        iniLabelDictionary.Remove(product.INIPath.ToLower());
      }
      //! Use lower case for unique INIPath keys (case could change)
      if (product.INILabel.Length > 0)
        iniLabelDictionary.Add(product.INIPath.ToLower(), product.INILabel);


      SaveLabelDictionarys();

    }//UpdateProductLabel

    /// <summary>
    /// Save all product data.
    /// </summary>
    public void Save()
    {
      XmlSerializer serializer = new XmlSerializer(typeof(ScadaProductArray));
      string xmlFileFolder = Path.GetDirectoryName(ScadaProductsPath);
      if (!Directory.Exists(xmlFileFolder))
      {
        try
        {
          Directory.CreateDirectory(xmlFileFolder);
        }
        catch(Exception e)
        {
          // When the folder cannot be created, the user is told and nothing is written.
          UserInterface.ShowMessage("Failed to save product database", "Failed to create directory: '" + xmlFileFolder + "'.\n\nError: " + e.Message, MessageBoxIcon.Error);
          return;
        }
      }

      // StreamWriter replaces any existing file with the new list.
      TextWriter writer = new StreamWriter(ScadaProductsPath);

      //XMLSerializer provides XML representation for Products and ProductInstallDisk
      serializer.Serialize(writer, Products);
      writer.Close();
    }// Save


    /// <summary>
    /// ReadProductData
    /// Can be run in a background thread. *ALL DIALOG ACCESS MUST BE VIA USERINTERFACE.ShowMessage()*
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    public void ReadProductData(object sender, DoWorkEventArgs e)
    {
      //Reporting for background thread 
      BackgroundWorkerEx worker = null;
      // As a DoWork handler the Argument must be an object array whose first element is the
      // worker; a null e runs the load without progress reporting.
      if (e != null)
      {
        object[] param = (object[])e.Argument;
        worker = (BackgroundWorkerEx)param[0];
      }

      if (!IsLoaded)
      {
        System.Diagnostics.Debug.WriteLine("ReadProductData: !IsLoaded");

        //Check for file before reading, will not exist on first run
        string path = ScadaProductsPath;
        // On the first run there is no file, so only the store search below runs.
        if (File.Exists(path))
        {
          if (worker != null) CodeUtilities.StartOperation(worker);

          //Deserialise read back from file into products
          XmlSerializer serializer = new XmlSerializer(typeof(ScadaProductArray));
          using (TextReader reader = new StreamReader(path))
          {
            Products = ((ScadaProductArray)serializer.Deserialize(reader));
          }

          if (worker != null) CodeUtilities.StopOperation();

          ScadaProductArray.RemoveDuplicateProducts();

          // Invalid products are gathered in this first pass and removed in a second pass, not
          // while the first loop is enumerating Products.
          List<ScadaProduct> InvalidOrUninstalledProducts = new List<ScadaProduct>();

          //Check all products
          foreach (ScadaProduct product in Products)
          {
            if (!product.IsValid()) { InvalidOrUninstalledProducts.Add(product); }
          }

          //Remove all invalid products
          foreach (ScadaProduct p in InvalidOrUninstalledProducts)
          {
            Products.Remove(p);
          }
        }
        //Search for products installed but not listed
        ScadaProductArray.EnumerateStoreForMoreProducts();
      }//if (!IsLoaded)
      else
      {
        System.Diagnostics.Debug.WriteLine("ReadProductData: IsLoaded");

        for (int i = 0; i < Products.Count; i++)
        {
          // Cancelling leaves the remaining products unchecked, but the store search still runs.
          if (worker != null && worker.CancellationPending) break;

          ScadaProduct product = Products[i];

          if (worker != null)
            worker.ReportProgress(0,
                                  String.Format("Reading: {0} - {1}...", product.Brand,
                                                product.Version));

          //Remove if INI not found
          if (product.ReReadINI())
          {
            product.EnumerateProjects();
          }
          else
          {
            Products.RemoveAt(i);
            // Steps back so the product shifted into index i is not skipped, e.g. removing index 2
            // of 5 moves the old index 3 to 2.
            i--;
          }
        }//for(i)

        //Search for products installed but not listed
        ScadaProductArray.EnumerateStoreForMoreProducts();
      }
      // Runs after both the load path and the re-read path.
      FrmMain.HighlightActiveProductTS();
    }//ReadProductData

    /// <summary>
    /// Return the active Scada Product
    /// </summary>
    public ScadaProduct GetActiveProduct()
    {
      ScadaProduct activeProduct = null;

      foreach (ScadaProduct product in Products)
      {
        // Products after the first active one are not refreshed, because the loop stops there.
        product.SetInstalledStatus();
        if (product.IsVersionActive)
        {
          activeProduct = product;
          break;
        }//if
      }//foreach

      return activeProduct;
    }//GetActiveProduct

    /// <summary>
    /// Get the product associated with a project.
    /// </summary>
    /// <param name="project">Project object in question.</param>
    /// <returns>The Product associated with argument or null if not found.</returns>
    public ScadaProduct GetProductFromProject(ScadaProject project)
    {
      ScadaProduct foundProduct = null;

      if (project == null)
        return foundProduct;

      foreach (ScadaProduct product in Products)
      {
        foreach (ScadaProject thisProject in product.Projects)
        {
          // Project directories are compared ignoring case.
          if (String.Compare(project.Directory, thisProject.Directory,
                                      true) == 0)
          {
            foundProduct = product;
            break;
          }
        }
      }//foreach

      return foundProduct;
    }

    /// <summary>
    /// Get the product associated with a version.
    /// </summary>
    /// <param name="productVersion">Product version in question.</param>
    /// <returns>The Product associated with argument or null if not found.</returns>
    public ScadaProduct GetProductFromVersion(string productVersion)
    {
      ScadaProduct foundProduct = null;

      foreach (ScadaProduct product in Products)
      {

        // Versions are compared case-sensitively, unlike project directories.
        if (String.Compare(product.Version, productVersion, false) == 0)
        {
          foundProduct = product;
          break;
        }
      }//foreach

      return foundProduct;
    }


    /// <summary>
    /// Get the stored label of a scada product version.
    /// </summary>
    /// <param name="torleren32Version">The Scada version.</param> 
    public string LookupVersionProductLabel(string torleren32Version)
    {
      string retrieved = null;

      // A missing version leaves retrieved null, which becomes "" so callers never get null.
      versionLabelDictionary.TryGetValue(torleren32Version, out retrieved);

      if (retrieved == null)
      {
        return "";
      }

      return retrieved;
    }//LookupVersionProductLabel


    public string LookupINIProductLabel(string iniPath)
    {
      string retrieved = null;

      //Use lower case
      iniLabelDictionary.TryGetValue(iniPath.ToLower(), out retrieved);

      if (retrieved == null)
      {
        return "";
      }

      return retrieved;
    }//LookupINIProductLabel


    #region Methods - Privates

    private void SaveLabelDictionarys()
    {
      // Both maps are always written together.
      SaveVersionLabelDictionary();
      SaveINILabelDictionary();
    }
    private void SaveVersionLabelDictionary()
    {
      DictionarySerializer<string, string> serializer = new DictionarySerializer<string, string>();

      string xmlFileFolder = Path.GetDirectoryName(VersionLabelDictionaryPath);
      if (!Directory.Exists(xmlFileFolder))
      {
        try
        {
          Directory.CreateDirectory(xmlFileFolder);
        }
        catch(Exception e)
        {
          UserInterface.ShowMessage("Failed to save version label database", 
            "Failed to create directory: '" + xmlFileFolder + "'.\n\nError: " + e.Message, 
            MessageBoxIcon.Error);
          return;
        }
      }

      // XmlWriter.Create overwrites any existing file.
      XmlWriter writer = System.Xml.XmlWriter.Create(VersionLabelDictionaryPath);
      serializer.Serialize(versionLabelDictionary, writer);
      writer.Close();
    }//SaveVersionLabelDictionary


    private void SaveINILabelDictionary()
    {
      DictionarySerializer<string, string> serializer = new DictionarySerializer<string, string>();

      string xmlFileFolder = Path.GetDirectoryName(INILabelDictionaryPath);
      if (!Directory.Exists(xmlFileFolder))
      {
        try
        {
          Directory.CreateDirectory(xmlFileFolder);
        }
        catch(Exception e)
        {
          UserInterface.ShowMessage("Failed to save INI label database",
            "Failed to create directory: '" + xmlFileFolder + "'.\n\nError: " + e.Message,
            MessageBoxIcon.Error);
          return;
        }
      }


      XmlWriter writer = System.Xml.XmlWriter.Create(INILabelDictionaryPath);
      serializer.Serialize(iniLabelDictionary, writer);
      writer.Close();
    }//SaveINILabelDictionary

    private void LoadLabelDictionarys()
    {
      LoadVersionLabelDictionary();
      LoadINILabelDictionary();
    }//LoadLabelDictionarys
    private void LoadVersionLabelDictionary()
    {
      //Check for file existence
      if (File.Exists(VersionLabelDictionaryPath))
      {
        DictionarySerializer<string, string> serializer = new DictionarySerializer<string, string>();
        using (XmlReader reader = System.Xml.XmlReader.Create(VersionLabelDictionaryPath))
        {
          // A missing file gives an empty map instead, so later lookups and adds never meet null.
          versionLabelDictionary = serializer.Deserialize(reader);
        }
      }
      else
      {
        versionLabelDictionary = new Dictionary<string, string>();
      }

    }//LoadVersionLabelDictionary

    private void LoadINILabelDictionary()
    {
      //Check for file existence
      if (File.Exists(INILabelDictionaryPath))
      {
        DictionarySerializer<string, string> serializer = new DictionarySerializer<string, string>();
        using (XmlReader reader = System.Xml.XmlReader.Create(INILabelDictionaryPath))
        {
          iniLabelDictionary = serializer.Deserialize(reader);
        }
      }
      else
      {
        iniLabelDictionary = new Dictionary<string, string>();
      }
    }//LoadINILabelDictionary
    #endregion



    #endregion


    /// <summary>
    /// Created on first use of the class, which is when the label files are read.
    /// </summary>
    private static readonly ProductManager productMan = new ProductManager();
    /// <summary>
    /// Maps a product version to its label.
    /// </summary>
    private Dictionary<string, string> versionLabelDictionary;
    /// <summary>
    /// Maps a lower-cased INI path to its label.
    /// </summary>
    private Dictionary<string, string> iniLabelDictionary;
  }//ProductManger
}
