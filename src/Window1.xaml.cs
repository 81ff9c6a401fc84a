/*
 * Drives an interactive drawing of a dental chair. Clicks rotate the chair stand and backrest in
 * half-degree steps within fixed limits, toggle the light ray and water between hidden and
 * visible, and start or pause the FanRotate storyboard. Dragging moves two instruments and tilts
 * the light handle. Each movable part keeps one transform in a field, whose angle or offset is
 * updated and then reassigned as the element's RenderTransform. Window_Loaded hides the ray and
 * water and stops the fan at startup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace DentalChair
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        public Window1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One transform per rotating part. The same instance is edited and reassigned on every
        /// click, so its angle follows the matching angle field.
        /// </summary>
        private RotateTransform chairRotate = new RotateTransform();
        private RotateTransform chairBackRotate = new RotateTransform();
        private RotateTransform lightHandleRotate = new RotateTransform();

        /// <summary>
        /// Drag state for FirePipe: tf holds the offset, and previousX/previousY hold the pointer
        /// position taken on the first pressed move, with 0 meaning not yet recorded. toothTf and
        /// its two fields do the same for ToothCleaner.
        /// </summary>
        TranslateTransform tf = new TranslateTransform();
        double previousX = 0;
        double previousY = 0;
        TranslateTransform toothTf = new TranslateTransform();
        double toothPreviousX = 0;
        double toothPreviousY = 0;

        /// <summary>
        /// Running angles in degrees: angle and chairBackangle step by 0.5, lightHandleangle by 1.
        /// previousheight and height are the last two pointer Y values seen over LightPipe.
        /// </summary>
        float angle;
        float chairBackangle = 0;
        int lightHandleangle = 0;
        double previousheight = 0;
        double height = 0;

        private void BulbSwitch_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // IsVisible is also false when an ancestor is hidden, so in that case a click makes
            // the ray Visible. Hidden keeps the element's layout space.
            if (LightRay.IsVisible)
            {
                LightRay.Visibility = Visibility.Hidden;
            }
            else
                LightRay.Visibility = Visibility.Visible;
        }
        
        private void Path_58_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (Water.IsVisible)
            {
                Water.Visibility = Visibility.Hidden;
            }
            else
                Water.Visibility = Visibility.Visible;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LightRay.Visibility = Visibility.Hidden;
            Water.Visibility = Visibility.Hidden;
            GetLightHandlePosition();
            // The fan storyboard is stopped at load, so it turns only after FButton is clicked.
            Storyboard st = this.Resources["FanRotate"] as Storyboard;
            st.Stop();
        }

        private void BaseButtonLeft_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The check comes before the step, so the lowest angle reached is -2: from -1.5 one
            // click gives -2, after which the test fails.
            if (angle > -2)
            {
                angle -= 0.5f;
                chairRotate.Angle = angle;
                chairRotate.CenterX = 0;
                chairRotate.CenterY = 0;
                MidStand.RenderTransform = chairRotate;
            }
            
        }

        private void BaseButtonRight_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Because the test allows 12, one more click lifts the angle to 12.5, the upper limit.
            if (angle <= 12)
            {

                angle  += 0.5f;
                chairRotate.Angle = angle;
                chairRotate.CenterX = 0;
                chairRotate.CenterY = 0;
                MidStand.RenderTransform = chairRotate;
            }
        }

        private void ChairSwitch_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The lower limit is -10.5: at -10 the test still passes and subtracts 0.5.
            if (chairBackangle >= -10)
            {
                chairBackangle -= 0.5f;
                chairBackRotate.Angle = chairBackangle;
                chairBackRotate.CenterX = 0;
                chairBackRotate.CenterY = 0;
                BackSeat.RenderTransform = chairBackRotate;
            }
        }
        
        private void ToothInstrument_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                // The anchor is taken once and never cleared, so every later drag is measured from
                // that first point. For example, anchor (100, 50) and pointer (130, 40) give an
                // offset of (30, -10), replacing rather than adding to the previous offset.
                if(toothPreviousX == 0)
                {
                    toothPreviousX = e.MouseDevice.GetPosition(this).X;
                    toothPreviousY = e.MouseDevice.GetPosition(this).Y;
                }
                toothTf.X = e.MouseDevice.GetPosition(this).X - toothPreviousX;
                toothTf.Y = e.MouseDevice.GetPosition(this).Y - toothPreviousY;
                ToothCleaner.RenderTransform = toothTf;
            }
        }

        private void LightPipe_MouseMove(object sender, MouseEventArgs e)
        {
            // Height is sampled on every move, pressed or not, so the first pressed move compares
            // against where the pointer was before the button went down.
            previousheight = height;
            height = e.MouseDevice.GetPosition(this).Y;

            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if (lightHandleangle < 25)
                {
                    // Upward or level motion (Y not growing) raises the angle by one degree per
                    // event, up to 25.
                    if (previousheight >= height)
                    {
                        lightHandleangle ++;
                        lightHandleRotate.Angle = lightHandleangle;
                        lightHandleRotate.CenterX = 0;
                        lightHandleRotate.CenterY = 0;
                        LightHandle.RenderTransform = lightHandleRotate;
                    }
                    // Downward or level motion lowers the angle, down to -15; previousheight 0
                    // means there is no earlier sample. On a level move with a prior sample, both
                    // branches run and the angle ends where it began.
                    if (previousheight <= height && previousheight != 0 && lightHandleangle>-15)
                        {
                            lightHandleangle --;
                            lightHandleRotate.Angle = lightHandleangle;
                            lightHandleRotate.CenterX = 0;
                            lightHandleRotate.CenterY = 0;
                            LightHandle.RenderTransform = lightHandleRotate;
                        }

                }
                else if (lightHandleangle > -15 && previousheight <= height && previousheight!=0)
                {
                    // At the 25 limit only downward motion is handled, lowering the angle by one;
                    // upward motion leaves it at 25.
                    lightHandleangle--;
                    lightHandleRotate.Angle = lightHandleangle;
                    lightHandleRotate.CenterX = 0;
                    lightHandleRotate.CenterY = 0;
                    LightHandle.RenderTransform = lightHandleRotate;
                }
                
            }
        }

        private void ChairSwitchRight_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The upper limit is exactly 6: the test fails once 6 is reached.
            if (chairBackangle < 6)
            {
                chairBackangle += 0.5f;
                chairBackRotate.Angle = chairBackangle;
                chairBackRotate.CenterX = 0;
                chairBackRotate.CenterY = 0;
                BackSeat.RenderTransform = chairBackRotate;
            }
        }

        private void FireInstrument_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                if(previousX == 0)
                {
                    previousX = e.MouseDevice.GetPosition(this).X;
                    previousY = e.MouseDevice.GetPosition(this).Y;
                }
                tf.X = e.MouseDevice.GetPosition(this).X - previousX;
                tf.Y = e.MouseDevice.GetPosition(this).Y - previousY;
                FirePipe.RenderTransform = tf;
                
            }
        }

        private void rectangle_Copy_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void rectangle_Copy_MouseLeave(object sender, MouseEventArgs e)
        {
        }

        private void PicsMovement_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void FButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Storyboard st = this.Resources["FanRotate"] as Storyboard;
            // Begin starts the storyboard from the start of its timeline, so a later click
            // restarts the rotation.
            st.Begin();
        }

        private void Button_4_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Storyboard st = this.Resources["FanRotate"] as Storyboard;
            // Pause holds the fan at its current point; clicking FButton afterwards calls Begin,
            // which starts over rather than resuming.
            st.Pause();
        }

        private void GetLightHandlePosition()
        {
        }
    }
}
