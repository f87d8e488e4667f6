/*
 * Sizes three stacked images to the page width while keeping the back image's aspect ratio, and
 * shows placeholder text in a notes editor while it is empty. Everywhere except Android, the back
 * image's first usable size report fixes the ratio, and later page resizes on iOS and UWP reuse it
 * to recompute the height. The focus handlers swap the placeholder out and back in, and
 * single-character edits flag the bound PointPageModel's notes as changed by the user.
 */
using Acupuncture_Assistant.PageModels;
using Acupuncture_Assistant.Views;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Acupuncture_Assistant.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PointPage : ContentPage
    {
        /// <summary>
        /// Width divided by height of the back image; zero means it has not been measured yet.
        /// </summary>
        private double imgProportion;

        public PointPage()
        {
            InitializeComponent();

            NotesEditor.Text = AppResources.NotesPlaceHolder;

            if (Device.RuntimePlatform != Device.Android) //In order to avoid Android app to crash due to the SizeChanged event
            {
                SizeChanged += PointPage_SizeChanged;
                BackImg.SizeChanged += BackImg_SizeChanged;
            }

        }

        private void BackImg_SizeChanged(object sender, EventArgs e)
        {
            // The zero check means the ratio is taken only once, from the first report where both
            // sides are positive.
            if (sender is Image &&
                imgProportion == 0 &&
                Device.RuntimePlatform != Device.Android) //In order to avoid Android app to crash due to the SizeChanged event
            {
                Image img = sender as Image;
                var imgWidth = img.Width;
                var imgHeight = img.Height;

                if (imgWidth > 0 && imgHeight > 0)
                {
                    //imgProportion = RealImageWidth / RealImageHeight
                    imgProportion = imgWidth / imgHeight;
                    // For example, an image reported at 300 by 200 gives a ratio of 1.5, so on a
                    // page 600 wide every image is set to 600 by 400.
                    SetImgsSize(width: Width, height: Width / imgProportion);
                }


            }
        }


        private void PointPage_SizeChanged(object sender, EventArgs e)
        {
            if (Device.RuntimePlatform == Device.iOS ||
                Device.RuntimePlatform == Device.UWP)
            {
                // Nothing is resized until the ratio is known and the page has been laid out.
                if (imgProportion != 0 && Width > 0.0 && Height > 0.0)
                {

                    SetImgsSize(width: Width,
                                    height: Width / imgProportion);
                }
            }
            
        }

        /// <summary>
        /// A zero argument leaves that dimension untouched, and nothing changes before the page has
        /// a positive size.
        /// </summary>
        private void SetImgsSize(double width = 0, double height = 0)
        {
            if (Width > 0.0 && Height > 0.0)
            {

                if (width != 0)
                {
                    imgsContainer.WidthRequest = width;
                    BackImg.WidthRequest = width;
                    MidImg.WidthRequest = width;
                    FrontImg.WidthRequest = width;
                }


                if (height != 0)
                {
                    imgsContainer.HeightRequest = height;
                    BackImg.HeightRequest = height;
                    MidImg.HeightRequest = height;
                    FrontImg.HeightRequest = height;
                }

                if (Device.RuntimePlatform == Device.UWP)
                {
                    // On UWP only the container grows by 25; the images keep the computed height.
                    imgsContainer.HeightRequest += 25;
                }
            }
        }

        void Editor_Focused(object sender, FocusEventArgs e)
        {

            // Any note whose text equals the placeholder is cleared on focus, just like the
            // placeholder itself.
            if (NotesEditor.Text.Equals(AppResources.NotesPlaceHolder))
            {
                NotesEditor.Text = "";

                if (Device.RuntimePlatform != Device.Android)
                {
                    NotesEditor.TextColor = Color.Black;
                }
            }


        }

        void Editor_Unfocused(object sender, FocusEventArgs e)
        {
            // Text made only of whitespace counts as empty and is replaced by the placeholder.
            if (NotesEditor.Text.Trim().Equals(""))
            {
                NotesEditor.Text = AppResources.NotesPlaceHolder;

                if (Device.RuntimePlatform == Device.Android)
                {
                    NotesEditor.TextColor = Color.Accent;
                }
                else
                {
                    NotesEditor.TextColor = Color.Gray;
                }


            }
        }

        private void NotesEditor_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (e.OldTextValue != null && e.NewTextValue != null)
            {
                //If the change is only 1 character then it must be an addtion or removal of a single character, otherwise a text was pasted
                if (e.NewTextValue.Length - e.OldTextValue.Length == 1 ||
                   e.NewTextValue.Length - e.OldTextValue.Length == -1)
                {

                    if (BindingContext is PointPageModel)
                    {
                        var pointPageModel = BindingContext as PointPageModel;
                        pointPageModel.notesWereChangedByTheUser = true;
                    }

                }
            }
        }

    }
}
