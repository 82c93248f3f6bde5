/*
 * Runs the main screen, which swaps page fragments in and out of one content frame, and it also
 * keeps Settings.xml in the documents folder at the expected version before anything reads it.
 * Every page is placed under the tag "TopFragment" with the back stack cleared first, so the stack
 * holds one entry. OnBackStackChanged and OnBackPressed look up that tag to sync the drawer's
 * checked item, the page title and the back-button behaviour. When the version stored in
 * Settings.xml differs from validXmlVersion, SetXmlAppSettings carries the old values into a
 * freshly written file, using defaults for empty or unparsable entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.App;
using AndroidX.Core.Widget;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.Navigation;
using Android.Graphics;
using Android.Graphics.Drawables;
using AndroidX.AppCompat.Widget;
using DroidApp.Helpers;
using DroidApp.DataModel;
using DroidApp.Fragments;
using DroidApp.Activities;
using Android;
using Android.Content.PM;
using System.IO;
using Environment = System.Environment;
using FragmentManager = AndroidX.Fragment.App.FragmentManager;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Android.Views.Animations;
using Xamarin.Essentials;

namespace DroidApp
{
    [Activity(Label = "@string/ApplicationName", Theme = "@style/AppTheme", ScreenOrientation = ScreenOrientation.Portrait)]
    public class MainActivity : AndroidX.AppCompat.App.AppCompatActivity, FragmentManager.IOnBackStackChangedListener
    {
        readonly AndroidX.Fragment.App.Fragment listsFragment = new ListsFragment();

        /// <summary>
        /// Expected XmlVersion of Settings.xml. CreateNewXmlSettingsFile always writes this value,
        /// and SetXmlAppSettings rebuilds any file whose stored version is different.
        /// </summary>
        string validXmlVersion = "1.0.8";

        /// <summary>
        /// Folder holding Settings.xml. SetXmlAppSettings combines it with the file name.
        /// </summary>
        string fileLocation = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// Permissions requested together in OnCreate on API 23 and later, under
        /// RequestPermissionsId.
        /// </summary>
        readonly string[] PermissionsNeeded = new string[] { Manifest.Permission.ReadExternalStorage, Manifest.Permission.WriteExternalStorage, Manifest.Permission.Camera };

        DrawerLayout mDrawerLayout;
        AndroidX.AppCompat.Widget.Toolbar mToolbar;
        Button toolbarBtn2;
        Button toolbarBtn3;
        TextView mainMenuTitle;
        TextView appVersion;
        NavigationView navigationView;
        FragmentManager mFragmentManager;
        /// <summary>
        /// On re-creation, OnCreate fills this with the fragment saved in the bundle under the
        /// "TopFragment" key.
        /// </summary>
        AndroidX.Fragment.App.Fragment mContent;

        /// <summary>
        /// Delay in milliseconds before a drawer selection commits its fragment transaction. Every
        /// assignment in this class sets it to 0, so the commit is posted to run on the next pass
        /// of the message loop.
        /// </summary>
        long drawerDeley = 0;

        /// <summary>
        /// Page titles, read from string resources once in OnCreate, then shown in mainMenuTitle by
        /// OnBackStackChanged and the drawer handler.
        /// </summary>
        string title1 = "";
        string title2 = "";
        string title3 = "";
        string title4 = "";
        string title5 = "";

        /// <summary>
        /// Set from outside through SetSyincInProgres. While true, OnBackPressed neither jumps to
        /// the lists page nor offers to close the app.
        /// </summary>
        bool IsSyncInProgres = false;

        /// <summary>
        /// Request code passed to RequestPermissions. OnRequestPermissionsResult does not check it.
        /// </summary>
        const int RequestPermissionsId = 0;

        /// <summary>
        /// Activity entry point that builds the toolbar, drawer and navigation view, then loads the
        /// default page on a fresh start. On re-creation it leaves the restored fragment in place.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_main);

            // SetXmlAppSettings runs first so that Settings.xml exists and is at the current
            // version before the next two calls look up its FirstRun and KeepScreenOn elements by
            // name.
            SetXmlAppSettings();
            ShowInstructions();
            SetTurnOFFScreenSettings();

            // A non-null bundle means the activity is being re-created. The fragment manager has
            // already restored the page, so no default page is loaded further down.
            if (bundle != null)
            {
                mContent = SupportFragmentManager.GetFragment(bundle, "TopFragment");
                drawerDeley = 0;
            }

            title1 = GetString(Resource.String.Page1Title);
            title2 = GetString(Resource.String.Page2Title);
            title3 = GetString(Resource.String.Page3Title);
            title4 = GetString(Resource.String.Page4Title);
            title5 = GetString(Resource.String.Page5Title);

            mToolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            SetSupportActionBar(mToolbar);
            // The built-in title is cleared; page names go into the mainMenuTitle view instead.
            SupportActionBar.Title = null;

            mainMenuTitle = FindViewById<TextView>(Resource.Id.MainMenuTitle);
            mDrawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);

            mFragmentManager = SupportFragmentManager;
            // After this registration, OnBackStackChanged runs after every committed page change
            // and updates the checked drawer item, the title and the search button.
            mFragmentManager.AddOnBackStackChangedListener(this);

            toolbarBtn2 = FindViewById<Button>(Resource.Id.toolbar_Btn2);
            // Closes the soft keyboard before opening the drawer. drawerDeley is reset here so the
            // next drawer selection commits without waiting.
            toolbarBtn2.Click += delegate
            {
                SoftKeyboard.HideSoftKeyboard(CurrentFocus, this);
                drawerDeley = 0;
                mDrawerLayout.OpenDrawer((int)GravityFlags.Left);
            };

            toolbarBtn3 = FindViewById<Button>(Resource.Id.toolbar_Btn3);
            // The search button goes straight to the product check page. OnBackStackChanged shows
            // this button only while the lists page is on top.
            toolbarBtn3.Click += delegate
            {
                OpenSearchProduct();
            };

            // With the drawer locked closed, a swipe cannot open it. Only the OpenDrawer calls
            // made here, in OnOptionsItemSelected and in OpenDrawer still open it.
            mDrawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);


            navigationView = FindViewById<NavigationView>(Resource.Id.nav_view);

            if (navigationView != null)
            {
                SetUpDrawerContent(navigationView);

                if (bundle == null) // If this is the first time the activity is loaded then set a defualt fragment
                {
                    // Selecting the menu_tasks item through the menu runs the
                    // NavigationItemSelected handler from SetUpDrawerContent, so the first page
                    // loads the same way as a user tap.
                    navigationView.Menu.PerformIdentifierAction(Resource.Id.menu_tasks, 0);
                }
            }

            View header = navigationView.GetHeaderView(0);
            appVersion = (TextView)header.FindViewById(Resource.Id.appVersion);

            // Reads the package's version name for the drawer header. For example, a VersionName
            // of "2.1" is shown as "v 2.1".
            string getVersionName = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
            appVersion.Text = string.Format("v {0}", getVersionName);

            // Runtime permission checks apply only from Android 6.0 (API 23). On older versions
            // the manifest grants them at install time.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (CheckSelfPermission(Manifest.Permission_group.Storage) != Permission.Granted
                    || CheckSelfPermission(Manifest.Permission_group.Camera) != Permission.Granted
                    || CheckSelfPermission(Manifest.Permission_group.Location) != Permission.Granted)
                {
                    RequestPermissions(PermissionsNeeded, RequestPermissionsId);
                }
            }
        }


        /// <summary>
        /// The results go to the base class only; granting or denying a permission changes nothing
        /// in this activity.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        /// <summary>
        /// Opens InstructionsActivity on top of this screen whenever the FirstRun setting reads
        /// true. Nothing in this method changes that setting.
        /// </summary>
        private void ShowInstructions()
        {
            bool FirstRun = XmlHelpers.ReadXmlElementValue("FirstRun");
            if (FirstRun)
            {
                Intent intent = new Intent(this, typeof(InstructionsActivity));
                StartActivity(intent);
            }
        }


        /// <summary>
        /// Public so other screens can jump to settings. It clears the back stack and places
        /// SettingsFragment under the "TopFragment" tag, then sets the title here because
        /// OnBackStackChanged runs only after the commit.
        /// </summary>
        public void OpenSettingsFragment()
        {
            FragmentTransaction fragTrans = mFragmentManager.BeginTransaction();

            SettingsFragment settingsFragment = new SettingsFragment();

            mainMenuTitle.Text = GetString(Resource.String.Page4Title);

            // The "TopFragment" tag is how OnBackStackChanged and OnBackPressed find the current
            // page, so every page replacement uses it.
            fragTrans.Replace(Resource.Id.content_frame, settingsFragment, "TopFragment");

            // PopBackStack only queues a pop, so BackStackEntryCount does not drop inside the
            // loop. The loop queues one pop per current entry, and those pops run before the
            // transaction committed below.
            for (int i = 0; i < mFragmentManager.BackStackEntryCount; ++i)
            {
                mFragmentManager.PopBackStack();
            }

            // After the queued pops, this transaction becomes the single back-stack entry.
            fragTrans.AddToBackStack(null);
            // Allows the commit even after the activity state has been saved, at the cost of the
            // change being lost if that saved state is restored.
            fragTrans.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Same flow as OpenSettingsFragment for CheckProductFragment, except the title is not
        /// changed here. OnBackStackChanged does not set a title for this page either.
        /// </summary>
        public void OpenSearchProduct()
        {
            FragmentTransaction fragTrans = mFragmentManager.BeginTransaction();

            CheckProductFragment checkProduct = new CheckProductFragment();

            fragTrans.Replace(Resource.Id.content_frame, checkProduct, "TopFragment");

            for (int i = 0; i < mFragmentManager.BackStackEntryCount; ++i)
            {
                mFragmentManager.PopBackStack();
            }

            fragTrans.AddToBackStack(null);
            fragTrans.CommitAllowingStateLoss();
        }

        /// <summary>
        /// Sets the XML application settings.
        /// </summary>
        void SetXmlAppSettings()
        {
            // Three outcomes follow. A missing file gets all defaults, a file at validXmlVersion
            // is left untouched, and any other version is rebuilt with its values carried over.
            string xmlFile = System.IO.Path.Combine(fileLocation, "Settings.xml");
            bool FileExist = System.IO.File.Exists(xmlFile);
            if (FileExist)
            {
                var xml = XDocument.Load(xmlFile);

                String xmlFileVersion = "";
                try
                {
                    // ToArray runs the whole query before the loop. If any Setting element lacks
                    // an XmlVersion element, .Value on null throws before any assignment, and the
                    // catch handles it. With several Setting elements, the last one's version
                    // wins.
                    foreach (var item in xml.Descendants("Settings").Descendants("Setting").Select(node => new
                    {
                        xmlData = node.Element("XmlVersion").Value
                    }).ToArray())
                    {
                        xmlFileVersion = item.xmlData;
                    }
                }
                catch (Exception msg)
                {
                    string descriptrion = msg.Message;
                    // The unreadable file is overwritten with defaults. xmlFileVersion is still
                    // "", so the check below also sends the new file through
                    // RecreateXmlSettingsFile, which reads the defaults back and writes them
                    // again.
                    CreateNewXmlSettingsFile(xmlFile, null);
                }

                // Example: a stored "1.0.7" differs from "1.0.8", so the file is rebuilt. The
                // rebuilt file carries "1.0.8", so later launches return early.
                if (xmlFileVersion != validXmlVersion)
                {
                    RecreateXmlSettingsFile(xmlFile);
                }
                else
                {
                    return;
                }
      
            }
            else
            {
                CreateNewXmlSettingsFile(xmlFile, null);
            }
        }

        /// <summary>
        /// Reads every known element of each Setting node, turning missing elements into empty
        /// strings through TryToGetValue. It then passes them by name to CreateNewXmlSettingsFile,
        /// which keeps the values it can use and takes defaults for the rest.
        /// </summary>
        void RecreateXmlSettingsFile(string filepath)
        {
            var xml = XDocument.Load(filepath);

            // Only elements listed here survive a rebuild. A setting added to
            // CreateNewXmlSettingsFile but left out of this list and the dictionary below resets
            // to its default on every version change.
            var xmlData = from node in xml.Descendants("Settings").Descendants("Setting")
                          select new
                          {
                              SettingFirstRun = TryToGetValue(node.Element("FirstRun")),
                              SettingXmlVersion = TryToGetValue(node.Element("XmlVersion")),
                              SettingAppDatabaseVersion = TryToGetValue(node.Element("AppDatabaseVersion")),
                              SettingServerIp = TryToGetValue(node.Element("ServerIp")),
                              SettingDatabaseName = TryToGetValue(node.Element("DatabaseName")),
                              SettingDatabaseUser = TryToGetValue(node.Element("DatabaseUser")),
                              SettingDatabasePass = TryToGetValue(node.Element("DatabasePass")),
                              SettingSQLQuery = TryToGetValue(node.Element("SQLQuery")),
                              SettingLocalColumnProductName = TryToGetValue(node.Element("LocalColumnProductName")),
                              SettingLocalColumnProductBarcode = TryToGetValue(node.Element("LocalColumnProductBarcode")),
                              SettingLocalColumnProductMUnit = TryToGetValue(node.Element("LocalColumnProductMUnit")),
                              SettingLocalColumnProductQuantity = TryToGetValue(node.Element("LocalColumnProductQuantity")),
                              SettingLocalColumnProductPrice = TryToGetValue(node.Element("LocalColumnProductPrice")),
                              SettingLocalColumnProductCode = TryToGetValue(node.Element("LocalColumnProductCode")),
                              SettingRemoteTableName = TryToGetValue(node.Element("RemoteTableName")),
                              SettingRemoteColumnDateTime = TryToGetValue(node.Element("RemoteColumnDateTime")),
                              SettingRemotColumnProductBarcode = TryToGetValue(node.Element("RemotColumnProductBarcode")),
                              SettingRemoteColumnDeviceID = TryToGetValue(node.Element("RemoteColumnDeviceID")),
                              SettingRemoteColumnProductQuantity = TryToGetValue(node.Element("RemoteColumnProductQuantity")),
                              SettingRemoteColumnListName = TryToGetValue(node.Element("RemoteColumnListName")),
                              SettingRemoteColumnProductCode = TryToGetValue(node.Element("RemoteColumnProductCode")),
                              SettingSyncDate = TryToGetValue(node.Element("SyncDate")),
                              SettingProductSearch = TryToGetValue(node.Element("ProductSearch")),
                              SettingEmail = TryToGetValue(node.Element("Email")),
                              SettingDeviceId = TryToGetValue(node.Element("DeviceId")),
                              SettingLoadProductList = TryToGetValue(node.Element("LoadProductList")),
                              SettingDeleteProductList = TryToGetValue(node.Element("DeleteProductList")),
                              SettingKeepScreenOn = TryToGetValue(node.Element("KeepScreenOn")),
                              SettingDisableAutoOpenkeyboard = TryToGetValue(node.Element("DisableAutoOpenkeyboard")),
                              SettingRemoteDatabase = TryToGetValue(node.Element("RemoteDatabase")),
                              SettingZalterexContactPhone = TryToGetValue(node.Element("ZalterexContactPhone")),
                              SettingZalterexWebAddress = TryToGetValue(node.Element("ZalterexWebAddress")),
                              SettingZalterexEmailAddress = TryToGetValue(node.Element("ZalterexEmailAddress")),
                              SettingEnableGS1 = TryToGetValue(node.Element("EnableGS1")),
                              SettingGS1Country = TryToGetValue(node.Element("GS1Country")),
                              SettingSqlServerType = TryToGetValue(node.Element("SqlServerType")),
                              SettingBarcodeAlphanumericAllowed = TryToGetValue(node.Element("BarcodeAlphanumericAllowed")),
                              SettingBarcodeTrimLength = TryToGetValue(node.Element("BarcodeTrimLength")),
                              SettingDoNotSumQuantityExport = TryToGetValue(node.Element("DoNotSumQuantityExport")),
                              SettingRemoveHeadersFromCSVandExcel = TryToGetValue(node.Element("RemoveHeadersFromCSVandExcel")),
                          };

            // The dictionary expects at most one Setting element. A second one would add the same
            // keys again, and Dictionary.Add throws on a duplicate key. With zero elements the
            // dictionary stays empty and every setting takes its default.
            Dictionary<string, string> settingsData = new Dictionary<string, string>();
            foreach (var item in xmlData)
            {
                // The Zalterex* contact keys are not copied, so after a rebuild they take the
                // defaults written by CreateNewXmlSettingsFile.
                settingsData.Add("XmlVersion", item.SettingXmlVersion);
                settingsData.Add("AppDatabaseVersion", item.SettingAppDatabaseVersion);
                settingsData.Add("ServerIp", item.SettingServerIp);
                settingsData.Add("FirstRun", item.SettingFirstRun);
                settingsData.Add("DatabaseName", item.SettingDatabaseName);
                settingsData.Add("DatabaseUser", item.SettingDatabaseUser);
                settingsData.Add("DatabasePass", item.SettingDatabasePass);
                settingsData.Add("SQLQuery", item.SettingSQLQuery);
                settingsData.Add("LocalColumnProductName", item.SettingLocalColumnProductName);
                settingsData.Add("LocalColumnProductBarcode", item.SettingLocalColumnProductBarcode);
                settingsData.Add("LocalColumnProductMUnit", item.SettingLocalColumnProductMUnit);
                settingsData.Add("LocalColumnProductQuantity", item.SettingLocalColumnProductQuantity);
                settingsData.Add("LocalColumnProductPrice", item.SettingLocalColumnProductPrice);
                settingsData.Add("LocalColumnProductCode", item.SettingLocalColumnProductCode);
                settingsData.Add("RemoteTableName", item.SettingRemoteTableName);
                settingsData.Add("RemoteColumnDateTime", item.SettingRemoteColumnDateTime);
                settingsData.Add("RemotColumnProductBarcode", item.SettingRemotColumnProductBarcode);
                settingsData.Add("RemoteColumnDeviceID", item.SettingRemoteColumnDeviceID);
                settingsData.Add("RemoteColumnProductQuantity", item.SettingRemoteColumnProductQuantity);
                settingsData.Add("RemoteColumnListName", item.SettingRemoteColumnListName);
                settingsData.Add("RemoteColumnProductCode", item.SettingRemoteColumnProductCode);
                settingsData.Add("SyncDate", item.SettingSyncDate);
                settingsData.Add("ProductSearch", item.SettingProductSearch);
                settingsData.Add("Email", item.SettingEmail);
                settingsData.Add("DeviceId", item.SettingDeviceId);
                settingsData.Add("LoadProductList", item.SettingLoadProductList);
                settingsData.Add("DeleteProductList", item.SettingDeleteProductList);
                settingsData.Add("KeepScreenOn", item.SettingKeepScreenOn);
                settingsData.Add("DisableAutoOpenkeyboard", item.SettingDisableAutoOpenkeyboard);
                settingsData.Add("RemoteDatabase", item.SettingRemoteDatabase);
                settingsData.Add("EnableGS1", item.SettingEnableGS1);
                settingsData.Add("GS1Country", item.SettingGS1Country);
                settingsData.Add("SqlServerType", item.SettingSqlServerType);
                settingsData.Add("BarcodeAlphanumericAllowed", item.SettingBarcodeAlphanumericAllowed);
                settingsData.Add("BarcodeTrimLength", item.SettingBarcodeTrimLength);
                settingsData.Add("DoNotSumQuantityExport", item.SettingDoNotSumQuantityExport);
                settingsData.Add("RemoveHeadersFromCSVandExcel", item.SettingRemoveHeadersFromCSVandExcel);


            }

            // Writes over the same path, so the old file is replaced by one stamped with
            // validXmlVersion.
            this.CreateNewXmlSettingsFile(filepath, settingsData);
        }

        /// <summary>
        /// Turns an absent element into string.Empty instead of null. This lets SetStringValue read
        /// .Length without a null check and makes SetIntValue fall back to its default.
        /// </summary>
        public static string TryToGetValue(XElement xElm)
        {
            if (xElm == null)
            {
                return string.Empty;
            }
            else
            {
                return xElm.Value;
            }
        }


        /// <summary>
        /// Builds one Settings/Setting document and saves it over filepath. Each value comes from d
        /// when usable, otherwise from the default given here; with d null every setting gets its
        /// default.
        /// </summary>
        private void CreateNewXmlSettingsFile(string filepath, Dictionary<string, string> d)
        {

            var applicationSettings = new List<ApplicationSettings>
            {
                new ApplicationSettings
                {
                    // XmlVersion ignores d and always takes validXmlVersion, which is what stops
                    // SetXmlAppSettings from rebuilding the file again on the next launch.
                    FirstRun = SetIntValue(d,"FirstRun", 1),
                    XmlVersion = validXmlVersion,
                    AppDatabaseVersion = SetIntValue(d,"AppDatabaseVersion", 1),
                    ServerIp = SetStringValue(d,"ServerIp", ""),
                    DatabaseName = SetStringValue(d,"DatabaseName", ""),
                    DatabaseUser = SetStringValue(d,"DatabaseUser", ""),
                    DatabasePass = SetStringValue(d,"DatabasePass", ""),
                    SQLQuery = SetStringValue(d,"SQLQuery", ""),
                    LocalColumnProductName = SetStringValue(d,"LocalColumnProductName", ""),
                    LocalColumnProductBarcode = SetStringValue(d,"LocalColumnProductBarcode", ""),
                    LocalColumnProductMUnit = SetStringValue(d,"LocalColumnProductMUnit", ""),
                    LocalColumnProductQuantity = SetStringValue(d,"LocalColumnProductQuantity", ""),
                    LocalColumnProductPrice = SetStringValue(d,"LocalColumnProductPrice", ""),
                    LocalColumnProductCode = SetStringValue(d,"LocalColumnProductCode", ""),
                    RemoteTableName = SetStringValue(d,"RemoteTableName", ""),
                    RemoteColumnDateTime = SetStringValue(d,"RemoteColumnDateTime", ""),
                    RemotColumnProductBarcode = SetStringValue(d,"RemotColumnProductBarcode", ""),
                    RemoteColumnDeviceID = SetStringValue(d,"RemoteColumnDeviceID", ""),
                    RemoteColumnProductQuantity = SetStringValue(d,"RemoteColumnProductQuantity", ""),
                    RemoteColumnListName = SetStringValue(d,"RemoteColumnListName", ""),
                    RemoteColumnProductCode = SetStringValue(d,"RemoteColumnProductCode", ""),
                    SyncDate = SetStringValue(d,"SyncDate", ""),
                    ProductSearch = SetIntValue(d,"ProductSearch", 1),
                    Email = SetStringValue(d,"Email", ""),
                    DeviceId = SetStringValue(d,"DeviceId", ""),
                    LoadProductList = SetIntValue(d,"LoadProductList", 1),
                    DeleteProductList = SetIntValue(d,"DeleteProductList", 0),
                    KeepScreenOn = SetIntValue(d,"KeepScreenOn", 1),
                    DisableAutoOpenkeyboard = SetIntValue(d,"DisableAutoOpenkeyboard", 0),
                    RemoteDatabase = SetIntValue(d,"RemoteDatabase", 0),
                    ZalterexContactPhone = SetStringValue(d,"ZalterexContactPhone", "+10000000000"),
                    ZalterexWebAddress = SetStringValue(d,"ZalterexWebAddress", "https://www.stockapp.example"),
                    ZalterexEmailAddress = SetStringValue(d,"ZalterexEmailAddress", "support@stockapp.example"),
                    EnableGS1 = SetIntValue(d,"EnableGS1", 0),
                    GS1Country = SetStringValue(d,"GS1Country", ""),
                    SqlServerType = SetStringValue(d,"SqlServerType", ""),
                    BarcodeAlphanumericAllowed = SetIntValue(d,"BarcodeAlphanumericAllowed", 0),
                    BarcodeTrimLength = SetStringValue(d,"BarcodeTrimLength", ""),
                    DoNotSumQuantityExport = SetIntValue(d,"DoNotSumQuantityExport", 0),
                    RemoveHeadersFromCSVandExcel = SetStringValue(d,"RemoveHeadersFromCSVandExcel", "")

            }
            };

            // Element names here must match those read back in RecreateXmlSettingsFile and
            // SetXmlAppSettings. The Setting element's XmlVersion child is what the version check
            // reads.
            XElement xelement = new XElement("Settings",
                 from s in applicationSettings select new XElement("Setting",
                 new XElement("FirstRun", s.FirstRun),
                 new XElement("XmlVersion", s.XmlVersion),
                 new XElement("AppDatabaseVersion", s.AppDatabaseVersion),
                 new XElement("ServerIp", s.ServerIp),
                 new XElement("DatabaseName", s.DatabaseName),
                 new XElement("DatabaseUser", s.DatabaseUser),
                 new XElement("DatabasePass", s.DatabasePass),
                 new XElement("SQLQuery", s.SQLQuery),
                 new XElement("LocalColumnProductName", s.LocalColumnProductName),
                 new XElement("LocalColumnProductBarcode", s.LocalColumnProductBarcode),
                 new XElement("LocalColumnProductMUnit", s.LocalColumnProductMUnit),
                 new XElement("LocalColumnProductQuantity", s.LocalColumnProductQuantity),
                 new XElement("LocalColumnProductPrice", s.LocalColumnProductPrice),
                 new XElement("LocalColumnProductCode", s.LocalColumnProductCode),
                 new XElement("RemoteTableName", s.RemoteTableName),
                 new XElement("RemoteColumnDateTime", s.RemoteColumnDateTime),
                 new XElement("RemotColumnProductBarcode", s.RemotColumnProductBarcode),
                 new XElement("RemoteColumnDeviceID", s.RemoteColumnDeviceID),
                 new XElement("RemoteColumnProductQuantity", s.RemoteColumnProductQuantity),
                 new XElement("RemoteColumnListName", s.RemoteColumnListName),
                 new XElement("RemoteColumnProductCode", s.RemoteColumnProductCode),
                 new XElement("SyncDate", s.SyncDate),
                 new XElement("ProductSearch", s.ProductSearch),
                 new XElement("Email", s.Email),
                 new XElement("DeviceId", s.DeviceId),
                 new XElement("LoadProductList", s.LoadProductList),
                 new XElement("DeleteProductList", s.DeleteProductList),
                 new XElement("KeepScreenOn", s.KeepScreenOn),
                 new XElement("DisableAutoOpenkeyboard", s.DisableAutoOpenkeyboard),
                 new XElement("RemoteDatabase", s.RemoteDatabase),
                 new XElement("ZalterexContactPhone", s.ZalterexContactPhone),
                 new XElement("ZalterexEmailAddress", s.ZalterexEmailAddress),
                 new XElement("ZalterexWebAddress", s.ZalterexWebAddress),
                 new XElement("EnableGS1", s.EnableGS1),
                 new XElement("GS1Country", s.GS1Country),
                 new XElement("SqlServerType", s.SqlServerType),
                 new XElement("BarcodeAlphanumericAllowed", s.BarcodeAlphanumericAllowed),
                 new XElement("BarcodeTrimLength", s.BarcodeTrimLength),
                 new XElement("DoNotSumQuantityExport", s.DoNotSumQuantityExport),
                 new XElement("RemoveHeadersFromCSVandExcel", s.RemoveHeadersFromCSVandExcel)
             )
                 );

            // XElement.Save creates the file or overwrites an existing one.
            xelement.Save(filepath);
        }


        /// <summary>
        /// An empty stored string counts as unset, so a setting cannot be saved as blank when its
        /// default is non-empty. Example: "" for ZalterexWebAddress yields the default address.
        /// </summary>
        string SetStringValue(Dictionary<string, string> d, string dKey, string defualtValue)
        {
            // A null dictionary is the "fresh file" case from SetXmlAppSettings, and every key
            // falls back to its default.
            if (d != null)
            {
                if (d.ContainsKey(dKey))
                {
                    var Value = d[dKey];
                    // Values from RecreateXmlSettingsFile are never null because TryToGetValue
                    // maps missing elements to "". A missing element and an empty one therefore
                    // both take the default.
                    if (Value.Length > 0)
                    {
                        return Value;
                    }
                    else
                    {
                        return defualtValue;
                    }
                }
                else
                {
                    return defualtValue;
                }
            }
            else
            {
                return defualtValue;
            }
        }

        /// <summary>
        /// Integer counterpart of SetStringValue. A stored value is kept only when int.TryParse
        /// accepts it; a null dictionary, an absent key or text that does not parse gives the
        /// default.
        /// </summary>
        int SetIntValue(Dictionary<string, string> d, string dKey, int defualtValue)
        {
            if (d != null)
            {
                if (d.ContainsKey(dKey))
                {
                    var Value = d[dKey];
                    int parsedValue;
                    // Examples: "0" gives 0 even where the default is 1 (KeepScreenOn), while ""
                    // or "yes" gives the default, so a missing KeepScreenOn comes back as 1.
                    if (int.TryParse(Value, out parsedValue))
                    {
                        return parsedValue;
                    }
                    else
                    {
                        return defualtValue;
                    }
                }
                else
                {
                    return defualtValue;
                }
            }
            else
            {
                return defualtValue;
            }
        }



        /// <summary>
        /// Called when [options item selected].
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The platform's Home id is copied into a const because a switch case label must be a
            // compile-time constant.
            const int HOME_ID = global::Android.Resource.Id.Home;
            switch (item.ItemId)
            {
                case HOME_ID:
                    // The home/up button opens the drawer and reports the event as handled. Any
                    // other item goes to the base class.
                    mDrawerLayout.OpenDrawer((int)GravityFlags.Left);
                    return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Public so fragments can open the navigation drawer, which is locked against swipe
        /// opening.
        /// </summary>
        public void OpenDrawer()
        {
            mDrawerLayout.OpenDrawer((int)GravityFlags.Left);
        }

        /// <summary>
        /// Syncs the chrome with whatever fragment now carries the "TopFragment" tag. It checks the
        /// matching drawer item, sets the title for the lists, settings, about and items pages, and
        /// shows the search button only on the lists page.
        /// </summary>
        public void OnBackStackChanged()
        {


            // Called from OnResume as well as after back-stack changes, so the lookup can happen
            // before any page is attached and return null.
            AndroidX.Fragment.App.Fragment topFrag = mFragmentManager.FindFragmentByTag("TopFragment");
            bool checkProduct = topFrag is CheckProductFragment;
            bool viewHolder = topFrag is ViewHolderFragment;
            bool itemsFragment = topFrag is ItemsFragment;
            // With no top fragment, the menu, title and search button are left as they are, and
            // only the action bar check below runs.
            if (topFrag != null)
            {
                if (topFrag is ListsFragment)
                {
                    SetMenuchecked(1);
                    mainMenuTitle.Text = title1;
                    toolbarBtn3.Visibility = ViewStates.Visible;
                }
                else
                {
                    toolbarBtn3.Visibility = ViewStates.Gone;
                }

                if (topFrag is SettingsFragment)
                {
                    SetMenuchecked(4);
                    mainMenuTitle.Text = title4;
                }

                if (topFrag is CheckProductFragment)
                {
                    SetMenuchecked(3);
                }

                if (topFrag is AboutFragment)
                {
                    SetMenuchecked(5);
                    mainMenuTitle.Text = title5;
                }


                if (topFrag is ViewHolderFragment)
                {
                    SetMenuchecked(2);
                }

                // Although the drawer handler sets title1 for ItemsFragment, this method runs
                // after the commit and replaces it with Page7Title.
                if (topFrag is ItemsFragment)
                {
                    SetMenuchecked(6);
                    mainMenuTitle.Text = GetString(Resource.String.Page7Title);
                }
            }

            // The three flags are all false for a null fragment. The action bar is then re-shown
            // for every page except product check, the scanned-list holder and saved items, where
            // its visibility is left as found.
            if (!checkProduct && !viewHolder && !itemsFragment)
            {
                if (!SupportActionBar.IsShowing)
                {
                    SupportActionBar.Show();
                }
            }
        }

        /// <summary>
        /// Checks exactly one drawer item and unchecks the other five. Mapping: 1 lists, 2 scanned
        /// list, 3 product search, 4 settings, 5 about, 6 saved items. Any other number unchecks
        /// all six; for example SetMenuchecked(4) checks settings only.
        /// </summary>
        private void SetMenuchecked(int menuItem)
        {


            if (menuItem == 1)
            {
                navigationView.Menu.FindItem(Resource.Id.menu_tasks).SetChecked(true);
            }
            else
            {
                navigationView.Menu.FindItem(Resource.Id.menu_tasks).SetChecked(false);
            }

            if (menuItem == 2)
            {
                navigationView.Menu.FindItem(Resource.Id.menu_list_scanned).SetChecked(true);
            }
            else
            {
                navigationView.Menu.FindItem(Resource.Id.menu_list_scanned).SetChecked(false);
            }


            if (menuItem == 3)
            {
                navigationView.Menu.FindItem(Resource.Id.menu_product_search).SetChecked(true);
            }
            else
            {
                navigationView.Menu.FindItem(Resource.Id.menu_product_search).SetChecked(false);
            }


            if (menuItem == 4)
            {
                navigationView.Menu.FindItem(Resource.Id.menu_settings).SetChecked(true);
            }
            else
            {
                navigationView.Menu.FindItem(Resource.Id.menu_settings).SetChecked(false);
            }


            if (menuItem == 5)
            {
                navigationView.Menu.FindItem(Resource.Id.menu_about).SetChecked(true);
            }
            else
            {
                navigationView.Menu.FindItem(Resource.Id.menu_about).SetChecked(false);
            }

            if (menuItem == 6)
            {
                navigationView.Menu.FindItem(Resource.Id.menu_items_saved).SetChecked(true);
            }
            else
            {
                navigationView.Menu.FindItem(Resource.Id.menu_items_saved).SetChecked(false);
            }
        }

        /// <summary>
        /// Re-syncs title, checked item and buttons when returning to this activity, for example
        /// from InstructionsActivity, since no back-stack change fires then.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            OnBackStackChanged();
        }

        /// <summary>
        /// Handles each drawer selection. It closes the drawer, creates the page for the chosen
        /// item and clears the back stack, then queues a transaction that replaces the content
        /// frame under "TopFragment" and posts its commit after drawerDeley.
        /// </summary>
        void SetUpDrawerContent(NavigationView navigationView)
        {
            navigationView.NavigationItemSelected += (sender, e) =>
            {
                mDrawerLayout.CloseDrawers();
                string newTitle = null;
                bool restoreOldTitle = false;
                AndroidX.Fragment.App.Fragment targetFragment = null;

                switch (e.MenuItem.ItemId)
                {
                    case Resource.Id.menu_tasks:
                        targetFragment = new ListsFragment();
                        newTitle = title1;
                        restoreOldTitle = false;
                        break;
                    case Resource.Id.menu_items_saved:
                        targetFragment = new ItemsFragment();
                        newTitle = title1;
                        restoreOldTitle = false;
                        break;
                    // newTitle stays null here, so the title view is cleared and
                    // OnBackStackChanged sets no title for this page.
                    case Resource.Id.menu_product_search:
                        targetFragment = new CheckProductFragment();
                        restoreOldTitle = false;

                        break;
                    case Resource.Id.menu_settings:
                        targetFragment = new SettingsFragment();
                        newTitle = title4;
                        restoreOldTitle = false;
                        break;
                    case Resource.Id.menu_about:
                        targetFragment = new AboutFragment();
                        newTitle = title5;
                        restoreOldTitle = false;

                        break;
                case Resource.Id.menu_list_scanned:
                        targetFragment = new ViewHolderFragment();
                        newTitle = "";
                        restoreOldTitle = false;
                        break;
                }

                // restoreOldTitle is false after every case above, so each selection goes through
                // this branch.
                if (!restoreOldTitle)
                {
                    FragmentTransaction fragTrans = SupportFragmentManager.BeginTransaction();
                    fragTrans.Replace(Resource.Id.content_frame, targetFragment, "TopFragment");

                    // Same queued-pop pattern as OpenSettingsFragment. The pops are queued now and
                    // the commit later, so the new page ends up as the only back-stack entry.
                    for (int i = 0; i < mFragmentManager.BackStackEntryCount; ++i)
                    {
                        mFragmentManager.PopBackStack();
                    }

                    fragTrans.AddToBackStack(null);
                    // The title changes right away, before the delayed commit; OnBackStackChanged
                    // may overwrite it once the commit lands.
                    mainMenuTitle.Text = newTitle;

                    // Handler() binds to the current thread's looper, the UI thread for this
                    // event, so the commit runs on the UI thread after the delay.
                    Handler handler = new Handler();
                    Java.Lang.Runnable runnable = new Java.Lang.Runnable(() =>
                    {
                        fragTrans.CommitAllowingStateLoss();
                    });
                    handler.PostDelayed(runnable, drawerDeley);
                }
                else
                {
                    restoreOldTitle = false;

                }
            };
        }


        /// <summary>
        /// Public setter for IsSyncInProgres, used to block back navigation while a sync runs.
        /// </summary>
        public void SetSyincInProgres(bool status)
        {
            this.IsSyncInProgres = status;
        }

        /// <summary>
        /// Back behaviour by case. Another page with no sync in progress goes to the lists page.
        /// The lists page with no sync asks whether to close the app. Another page during a sync
        /// shows a toast and stays. The lists page during a sync falls through to the default back
        /// handling.
        /// </summary>
        public override void OnBackPressed()
        {
            AndroidX.Fragment.App.Fragment topFrag = mFragmentManager.FindFragmentByTag("TopFragment");

            if (!(topFrag is ListsFragment) && !IsSyncInProgres)
            {
                // Goes through the drawer handler, so the back stack is cleared and ListsFragment
                // replaces the current page instead of popping to an older one.
                navigationView.Menu.PerformIdentifierAction(Resource.Id.menu_tasks, 0);
            }
            else if (topFrag is ListsFragment && !IsSyncInProgres)
            {
                showCloseAppDialog();
            }
            else if (!(topFrag is ListsFragment) && IsSyncInProgres)
            {
                Toast.MakeText(this, "Sinkronizacija u tijku!", ToastLength.Long).Show();
            }
            else
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Builds a yes/no exit dialog from string resources. "Yes" closes this activity and those
        /// below it in the task with the same affinity; "No" only dismisses the dialog.
        /// </summary>
        private void showCloseAppDialog()
        {
            AndroidX.AppCompat.App.AlertDialog.Builder alert = new AndroidX.AppCompat.App.AlertDialog.Builder(this);

            string header = this.GetString(Resource.String.exit);
            alert.SetTitle(header);

            string message = this.GetString(Resource.String.exitMessage);
            alert.SetMessage(message);

            string yesOption = this.GetString(Resource.String.yesOption);
            string noOption = this.GetString(Resource.String.noOtpion);


            alert.SetPositiveButton(yesOption, (senderAlert, args) =>
            {
                FinishAffinity();
            });

            alert.SetNegativeButton(noOption, (senderAlert, args) =>
            {

            });

            // The dialog is shown through RunOnUiThread; called from the UI thread, as from
            // OnBackPressed, it shows at once.
            RunOnUiThread(() =>
            {
                alert.Show();
            });
        }

        /// <summary>
        /// Paints the action bar background with the appbargreen color resource.
        /// </summary>
        private void appBarGreen()
        {
            Color primary = new Color(ContextCompat.GetColor(this, Resource.Color.appbargreen));
            SupportActionBar.SetBackgroundDrawable(new ColorDrawable(primary));
        }

        /// <summary>
        /// Starts the rotate animation on imageViewRotate and the fadeOut animation on the version
        /// label.
        /// </summary>
        private void AnimateHeader()
        {
            var imageViewRotate = (ImageView)FindViewById(Resource.Id.imageViewRotate);
            Animation animation = AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.rotate);
            imageViewRotate.StartAnimation(animation);

            var versionFade = (TextView)FindViewById(Resource.Id.appVersion);
            Animation animationFadeOut = AnimationUtils.LoadAnimation(ApplicationContext, Resource.Animation.fadeOut);
            versionFade.StartAnimation(animationFadeOut);
        }

        /// <summary>
        /// Public so the KeepScreenOn flag can be reapplied after the setting changes.
        /// </summary>
        public void SetTurnOFFScreenSettings()
        {
            // The flag is cleared before the setting is read, so a false KeepScreenOn turns off a
            // flag set by an earlier call instead of leaving it on.
            Window.ClearFlags(Android.Views.WindowManagerFlags.KeepScreenOn);
            bool KeepScreenOn = XmlHelpers.ReadXmlElementValue("KeepScreenOn");
            if (KeepScreenOn)
            {
                Window.SetFlags(Android.Views.WindowManagerFlags.KeepScreenOn, Android.Views.WindowManagerFlags.KeepScreenOn);
            }
        }

        /// <summary>
        /// Passes results to the base class only; this activity takes no action on them.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }



    }
}
