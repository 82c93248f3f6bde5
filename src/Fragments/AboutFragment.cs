/*
 * Shows the about screen: it inflates the layout, fills the contact label from the settings store
 * and wires each row to an intent that opens an in-app page, the dialer, a browser, a mail app or
 * the store listing. Contact values come from XmlHelpers.GetXmlData, which reloads Settings.xml on
 * every call, so a click uses the value saved at that moment rather than one read when the view
 * was built. A row id missing from the layout leaves its field null, and the Click subscription in
 * OnCreateView would then throw.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Widget;
using AndroidX.Fragment.App;
using DroidApp.Activities;
using DroidApp.Helpers;
using System;
using Android.Views;

namespace DroidApp.Fragments
{
    public class AboutFragment : AndroidX.Fragment.App.Fragment
    {
        /// <summary>
        /// Set in OnCreateView; each cast throws InvalidCastException if the view with that id is
        /// not a RelativeLayout.
        /// </summary>
        Android.Widget.RelativeLayout GooglePlayLayout;
        Android.Widget.RelativeLayout EmailLayout;
        Android.Widget.RelativeLayout WebLayout;
        Android.Widget.RelativeLayout CallUsLayout;
        Android.Widget.RelativeLayout PolicyLayout;
        Android.Widget.RelativeLayout FQALayout;
        Android.Widget.RelativeLayout AppInfoLayout;
        Android.Widget.RelativeLayout TipsLayout;
        Android.Widget.TextView txtZalterexContact;
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
            Bundle savedInstanceState)
        {
           // attachToRoot is false because the fragment host attaches the returned view itself;
           // container is still passed so the root's layout params resolve against it.
           var view = inflater.Inflate(Resource.Layout.about, container, false);
            GooglePlayLayout = (RelativeLayout)view.FindViewById(Resource.Id.GooglePlayLayout);
            EmailLayout = (RelativeLayout)view.FindViewById(Resource.Id.EmailLayout);
            WebLayout = (RelativeLayout)view.FindViewById(Resource.Id.WebLayout);
            CallUsLayout = (RelativeLayout)view.FindViewById(Resource.Id.CallUsLayout);
            PolicyLayout = (RelativeLayout)view.FindViewById(Resource.Id.PrivacyPolicyLayout);
            FQALayout = (RelativeLayout)view.FindViewById(Resource.Id.FQALayout);
            AppInfoLayout = (RelativeLayout)view.FindViewById(Resource.Id.AppInfoLayout);
            TipsLayout = (RelativeLayout)view.FindViewById(Resource.Id.TipsLayout);
            txtZalterexContact = (TextView)view.FindViewById(Resource.Id.txtZalterexContact);

            // Called before the handlers are wired, and needs txtZalterexContact already found
            // above.
            SetContactData();

            GooglePlayLayout.Click += GooglePlayLayout_Click;
            EmailLayout.Click += EmailLayout_Click;
            WebLayout.Click += WebLayout_Click;
            CallUsLayout.Click += CallUsLayout_Click;
            PolicyLayout.Click += PolicyLayout_Click;
            FQALayout.Click += FQALayout_Click;
            AppInfoLayout.Click += AppInfoLayout_Click;
            TipsLayout.Click += TipsLayout_Click;

            return view;
        }

        private void PolicyLayout_Click(object sender, EventArgs e)
        {
            // The four in-app pages open through explicit intents naming their activity type;
            // this.Activity is the context, so the fragment must still be attached when the click
            // arrives.
            Intent PpAct = new Intent(this.Activity, typeof(PrivacyPolicyActivity));
            StartActivity(PpAct);
        }

        private void SetContactData()
        {
            var zalterexContact = XmlHelpers.GetXmlData("ZalterexContactPhone");
            var zalterexEmail = XmlHelpers.GetXmlData("ZalterexEmailAddress");

            try
            {              
                // Substring throws ArgumentOutOfRangeException when the stored phone is shorter
                // than 12 characters, for example the empty string a missing setting gives; the
                // catch below handles that.
                string c1 = zalterexContact.Substring(0, 4);
                string c2 = zalterexContact.Substring(4, 2);
                string c3 = zalterexContact.Substring(6, 3);
                string c4 = zalterexContact.Substring(9, 3);
                string str = string.Format("({0}) {1} {2}-{3}", c1, c2, c3, c4);
                txtZalterexContact.Text = $"{zalterexEmail}";
            }
            catch (Exception eve)
            {
                // Logs the exception and sets the same label text, so the label shows the email
                // whether or not the phone could be sliced.
                Console.WriteLine(eve);
                txtZalterexContact.Text = $"{zalterexEmail}";
            }
        }

        private void TipsLayout_Click(object sender, EventArgs e)
        {
            Intent tpAct = new Intent(this.Activity, typeof(TipsActivity));
            StartActivity(tpAct);
        }

        private void AppInfoLayout_Click(object sender, EventArgs e)
        {
            Intent aiAct = new Intent(this.Activity, typeof(AppInfoActivity));
            StartActivity(aiAct);
        }

        private void FQALayout_Click(object sender, EventArgs e)
        {
            Intent fqaAct = new Intent(this.Activity, typeof(FQAActivity));
            StartActivity(fqaAct);
        }

        private void CallUsLayout_Click(object sender, EventArgs e)
        {
            var zalterexContact = XmlHelpers.GetXmlData("ZalterexContactPhone");
            // ActionDial opens the dialer with the number filled in but does not place the call;
            // FromParts puts the stored value in as the scheme-specific part of a tel: URI.
            Intent intent = new Intent(Intent.ActionDial, Android.Net.Uri.FromParts("tel", zalterexContact, null));
            StartActivity(intent);
        }

        private void WebLayout_Click(object sender, EventArgs e)
        {
            var zalterexWeb = XmlHelpers.GetXmlData("ZalterexWebAddress");

            // Uri.Parse does no checking, so the stored address reaches the intent exactly as
            // written.
            Android.Net.Uri webAddress = Android.Net.Uri.Parse(zalterexWeb);
            Intent launchBrowser = new Intent(Intent.ActionView, webAddress);
            StartActivity(launchBrowser);
        }

        private void EmailLayout_Click(object sender, EventArgs e)
        {
            var zalterexEmail = XmlHelpers.GetXmlData("ZalterexEmailAddress");       

            // ActionSendto with a mailto: URI limits the match to apps that handle mail addresses;
            // the chooser asks the user each time instead of using a saved default.
            Intent emailIntent = new Intent(Intent.ActionSendto, Android.Net.Uri.FromParts("mailto", zalterexEmail, null));
            StartActivity(Intent.CreateChooser(emailIntent, "Send email..."));
        }

        private void GooglePlayLayout_Click(object sender, EventArgs e)
        {
            Android.Net.Uri uri = Android.Net.Uri.Parse("market://details?id=" + this.Activity.PackageName);
            Intent intent = new Intent(Intent.ActionView, uri);
            // NoHistory keeps the store activity out of the back stack, and NewDocument with
            // MultipleTask opens it as a separate task.
            intent.AddFlags(ActivityFlags.NoHistory |
                                   ActivityFlags.NewDocument |
                                   ActivityFlags.MultipleTask);

            try
            {
                StartActivity(intent);
            }
            catch (ActivityNotFoundException)
            {

                // Reached when no app handles market: URIs; the same package id opens as a web
                // page instead, without the extra flags.
                StartActivity(new Intent(Intent.ActionView, Android.Net.Uri.Parse("http://play.google.com/store/apps/details?id=" + this.Activity.PackageName)));
            }
        }
    }
}
