/*
 * Builds the settings view once in OnCreateView and wires every control to a named setting through
 * XmlHelpers, so nothing is held here apart from the country list and the view's handlers.
 * BindSwitch covers the on/off settings, the GS1 country spinner and the trim length field are
 * bound inline, and BindRow gives each navigation row a click that starts one activity. Each
 * control is filled from the stored value before its change handler is attached.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using DroidApp.Activities;
using DroidApp.Helpers;

namespace DroidApp.Fragments
{
    /// <summary>
    /// Settings screen: each control shows the value stored in Settings.xml and writes it back at
    /// once; switches store "1" or "0". Its rows open the connection, mapping, device id, e-mail
    /// and XML export screens.
    /// </summary>
    public class SettingsFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// The countries AddProductToList decodes weight barcodes for; the text itself is stored.
        /// </summary>
        readonly string[] gs1Countries = new string[] { "CZ-EU", "HR-EU" };

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager adds the returned view to the
            // container itself.
            var view = inflater.Inflate(Resource.Layout.fragment_settings, container, false);

            BindSwitch(view, Resource.Id.switchKeepScreenOn, "KeepScreenOn");
            BindSwitch(view, Resource.Id.switchDisableAutoOpenkeyboard, "DisableAutoOpenkeyboard");
            BindSwitch(view, Resource.Id.switchLoadProductList, "LoadProductList");
            BindSwitch(view, Resource.Id.switchDeleteProductList, "DeleteProductList");
            BindSwitch(view, Resource.Id.switchDoNotSumQuantityExport, "DoNotSumQuantityExport");
            BindSwitch(view, Resource.Id.switchRemoteDatabase, "RemoteDatabase");
            BindSwitch(view, Resource.Id.switchBarcodeAlphanumericAllowed, "BarcodeAlphanumericAllowed");
            BindSwitch(view, Resource.Id.switchEnableGS1, "EnableGS1");

            var spinnerGS1Country = view.FindViewById<Spinner>(Resource.Id.spinnerGS1Country);
            var countryAdapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleSpinnerItem, gs1Countries);
            countryAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            spinnerGS1Country.Adapter = countryAdapter;
            // IndexOf gives -1 when the stored text is not one of the listed countries; Math.Max
            // then selects the first entry, CZ-EU.
            int storedCountry = Array.IndexOf(gs1Countries, XmlHelpers.GetXmlData("GS1Country"));
            spinnerGS1Country.SetSelection(Math.Max(storedCountry, 0));
            // e.Position indexes gs1Countries, the same array the adapter was built from, so the
            // stored text always matches the entry shown.
            spinnerGS1Country.ItemSelected += (s, e) => XmlHelpers.InsertXmlData("GS1Country", gs1Countries[e.Position]);

            // The trim length is read with int.Parse, so the field takes digits only and an empty
            // field stores no trim.
            var editTextBarcodeTrimLength = view.FindViewById<EditText>(Resource.Id.editTextBarcodeTrimLength);
            editTextBarcodeTrimLength.Text = XmlHelpers.GetXmlData("BarcodeTrimLength");
            // Because the handler is attached after the text is set, loading the field does not
            // write it back; after that, each edit stores the field's full text.
            editTextBarcodeTrimLength.TextChanged += (s, e) => XmlHelpers.InsertXmlData("BarcodeTrimLength", editTextBarcodeTrimLength.Text);

            BindRow(view, Resource.Id.rowConnectionString, typeof(ConfigureConnectionString));
            BindRow(view, Resource.Id.rowRemoteToLocal, typeof(ViewRemoteToLocalSettingsActivity));
            BindRow(view, Resource.Id.rowLocalToRemote, typeof(ViewLocalToRemoteSettingsActivity));
            BindRow(view, Resource.Id.rowDeviceId, typeof(AddDeviceIdActivity));
            BindRow(view, Resource.Id.rowEmail, typeof(AddEmailActivity));
            BindRow(view, Resource.Id.rowExportXml, typeof(ExportXMLActivity));

            return view;
        }

        private void BindSwitch(View view, int switchId, string settingName)
        {
            var settingSwitch = view.FindViewById<Switch>(switchId);
            settingSwitch.Checked = XmlHelpers.ReadXmlElementValue(settingName);
            settingSwitch.CheckedChange += (s, e) =>
            {
                XmlHelpers.InsertXmlData(settingName, e.IsChecked ? "1" : "0");
                // KeepScreenOn is the only setting that takes effect at once as well as being
                // stored, and the cast requires this fragment to be hosted in MainActivity.
                if (settingName == "KeepScreenOn")
                {
                    ((MainActivity)Activity).SetTurnOFFScreenSettings();
                }
            };
        }

        private void BindRow(View view, int rowId, Type activityType)
        {
            // Each click builds a new Intent from the activity type captured by the lambda.
            view.FindViewById(rowId).Click += (s, e) => StartActivity(new Intent(Activity, activityType));
        }
    }
}
