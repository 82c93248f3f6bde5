/*
 * Runs a four-page swipeable instructions walkthrough, locked to portrait, with a row of dot
 * indicators and one language-specific picture shown beside the pager. OnCreate inflates the
 * layout, draws the dots and picture for page 0, makes the status bar transparent, attaches the
 * adapter and hooks the PageSelected event and both buttons. Each page change rebuilds the dots
 * and image views for the new position and swaps the button captions when the last page is
 * reached. Next on the last page stores FirstRun as "0" through XmlHelpers and closes the
 * activity, while Skip closes it from any page without storing anything.
 */
using Android.App;

using Android.OS;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;

using System;

using Android.Views;
using Android.Widget;
using Android.Graphics;

using DroidApp.Adapter;
using DroidApp.Helpers;
using AndroidX.AppCompat.Widget;
using Android.Content;
using Android.Content.PM;
using Android.Util;

namespace DroidApp.Activities
{
    [Activity(Label = "", ScreenOrientation = ScreenOrientation.Portrait)]
    public class InstructionsActivity : AppCompatActivity
    {
        #region Properties
        private ViewPager viewPager;
        private InstructionsPageAdapter myInstructionsPageAdapter;
        private LinearLayout dotsLayout;
        private LinearLayout ImagesLayout;
        private TextView[] dots;
        private ImageView[] images;

        /// <summary>
        /// Its length (four here) sets how many dots and image views are built and which position
        /// counts as the last page, so adding a page means adding an entry here.
        /// </summary>
        private int[] layouts;
        private Button btnSkip, btnNext;
        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.instructions);

            viewPager = (ViewPager)FindViewById(Resource.Id.view_pager);
            dotsLayout = (LinearLayout)FindViewById(Resource.Id.layoutDots);
            ImagesLayout = (LinearLayout)FindViewById(Resource.Id.layoutImages);

            btnSkip = (Button)FindViewById(Resource.Id.btn_skip);
            btnNext = (Button)FindViewById(Resource.Id.btn_next);

            // layouts of all welcome sliders
            layouts = new int[]{
                Resource.Layout.instruction1,
                Resource.Layout.instruction2,
                Resource.Layout.instruction3 ,
                Resource.Layout.instruction4
            };

            // adding bottom dots
            addBottomDots(0);

            // adding images
            loadImage(0);

            // making notification bar transparent
            changeStatusBarColor();

            myInstructionsPageAdapter = new InstructionsPageAdapter(this);
            viewPager.Adapter = myInstructionsPageAdapter;
            // A limit of four keeps up to four pages on each side of the current one alive, so
            // with four pages none is destroyed and re-inflated while swiping.
            viewPager.OffscreenPageLimit = 4;
            // PageSelected does not fire for the initial page 0, which is why the dots and image
            // for page 0 are drawn directly above before this handler takes over.
            viewPager.PageSelected += ViewPager_PageSelected;

            // Next button click listener
            btnNext.Click += delegate
            {
                // checking for last page
                // if last page home screen will be launched
                int current = viewPager.CurrentItem + 1;
                // Example: on the third page CurrentItem is 2, so current is 3, which is less than
                // 4 and moves to page index 3; on that last page current becomes 4 and the else
                // branch runs.
                if (current < layouts.Length)
                {
                    // move to next screen
                    viewPager.SetCurrentItem(current, true);
                }
                else
                {
                    // Only this path, Next pressed on the last page, records FirstRun before
                    // closing.
                    XmlHelpers.InsertXmlData("FirstRun", "0");
                    Finish();

                }
            };

            // Skip button click listener
            btnSkip.Click += delegate
            {
                int current = viewPager.CurrentItem + 1;

                // Both branches call Finish, so Skip closes the walkthrough from any page and
                // never writes FirstRun.
                if (current < layouts.Length)
                {
                     Finish();
                }
                else
                {
                    Finish();
                }
            };
        }
        // ViewPager page change listener
        void ViewPager_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Both indicators are rebuilt for the new position before the captions are updated.
            addBottomDots(e.Position);
            loadImage(e.Position);

            // changing the next button text 'NEXT' / 'GOT IT'
            if (e.Position == layouts.Length - 1)
            {    // last page. clear btnskip text and set btnnext to finish.
                btnSkip.SetText(Resource.String.instructionsNONE);
                btnNext.SetText(Resource.String.instructionsFINISH);
            }
            else
            {
                // Swiping back from the last page lands here and restores the NEXT and SKIP
                // captions that the last-page branch replaced.
                btnNext.SetText(Resource.String.instructionsNEXT);
                btnSkip.SetText(Resource.String.instructionsSKIP);
            }
        }
        private void changeStatusBarColor()
        {
            // SetStatusBarColor exists only from Lollipop (API 21) on, and it has an effect only
            // once DrawsSystemBarBackgrounds is set on the window.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                Android.Views.Window window = this.Window;
                window.AddFlags(WindowManagerFlags.DrawsSystemBarBackgrounds);
                window.SetStatusBarColor(Android.Graphics.Color.Transparent);
            }
        }
        private void addBottomDots(int currentPage)
        {
            // The dots are recreated on every call, and RemoveAllViews drops the previous set, so
            // the layout holds exactly layouts.Length dots.
            dots = new TextView[layouts.Length];

            dotsLayout.RemoveAllViews();
            for (int i = 0; i < dots.Length; i++)
            {
                dots[i] = new TextView(this);
                dots[i].SetText(Resource.String.instructionsDOT);
                dots[i].SetTextSize(ComplexUnitType.Dip, 35);
                dots[i].SetTextColor(Color.ParseColor("#8cf9eb"));   //#8cf9eb default light
                dotsLayout.AddView(dots[i]);
            }

            // The guard avoids indexing an empty array, and currentPage must lie in 0..Length-1;
            // for page 2 the third dot turns white while the others keep the light default colour.
            if (dots.Length > 0)
                dots[currentPage].SetTextColor(Color.ParseColor("#FFFFFF"));
        }
        private void loadImage(int currentPage)
        { 
            // This is the device's default locale as a two-letter language code such as "de" or
            // "hr", read on each call so that a later locale change is picked up.
            String currentLanguage = Java.Util.Locale.Default.Language;

            // One ImageView per page is added, but only the view at currentPage receives a picture
            // below.
            images = new ImageView[layouts.Length];
            ImagesLayout.RemoveAllViews();
            for (int i = 0; i < images.Length; i++)
            {
                images[i] = new ImageView(this);

                ImagesLayout.AddView(images[i]);
            }
            // Each case loads the Croatian image for "hr", the German one for "de" and the
            // unsuffixed one otherwise; for example, page 1 on a German device loads
            // instruction2German, and a position outside 0–3 leaves every view empty.
            switch (currentPage)
            {
                case 0:
                    if(currentLanguage == "hr")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction1Croatian);
                    }
                    else if (currentLanguage == "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction1German);
                    }
                    else if (currentLanguage != "hr" && currentLanguage != "de")
                    {
                        // This condition always holds once the two checks above have failed, so
                        // every other language, for example "en", falls through to the default
                        // image.
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction1);
                    }
                   
                    break;
                case 1:
                    if (currentLanguage == "hr")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction2Croatian);
                    }
                    else if (currentLanguage == "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction2German);
                    }
                    else if (currentLanguage != "hr" && currentLanguage != "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction2);
                    }
                    break;
                case 2:
                    if (currentLanguage == "hr")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction3Croatian);
                    }
                    else if (currentLanguage == "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction3German);
                    }
                    else if (currentLanguage != "hr" && currentLanguage != "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction3);
                    }
                   
                    break;
                case 3:
                    if (currentLanguage == "hr")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction4Croatian);
                    }
                    else if (currentLanguage == "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction4German);
                    }
                    else if (currentLanguage != "hr" && currentLanguage != "de")
                    {
                        images[currentPage].SetImageResource(Resource.Mipmap.instruction4);
                    }
                    break;


            }
           
        }
    }
}
