/*
 * Shows one of two elements, Front or Back, and turns between them with a 3D flip. Each side has a
 * FlipControls set: a Border holding the element inside a live ContentControl, plus an Image that
 * carries a snapshot of that Border onto a 3D face. A change to CurrentFace snapshots both Borders
 * and hides the live content. It then shows a Viewport3D where two textured planes sit back to
 * back, and animates one shared rotation to 0 or 180 degrees. When the turn completes, the
 * viewport hides again and the chosen side's live content is shown, while IsAnimating blocks face
 * changes until then.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Media.Media3D;
using Ixledor.Common.Wpf.CustomControls.Helpers;

namespace Ixledor.Common.Wpf.CustomControls.Controls
{
    [ContentProperty]
    public class IxledorFlip : ContentControl
    {
        #region Constructors


        /// <summary>
        /// One set per side; field initializers run before the constructor body, which hands each
        /// Image to a 3D face and each ContentControl to the grid.
        /// </summary>
        private readonly FlipControls _backFlipControls = new FlipControls();
        private readonly FlipControls _frontFlipControls = new FlipControls();
        /// <summary>
        /// Read by DoSpin: face changes within two seconds of construction jump to the end angle
        /// without animating.
        /// </summary>
        private readonly DateTime _creationTime;
        private readonly Grid _mainGridContentControl = new Grid();
        /// <summary>
        /// Turns both faces together; 0 degrees shows the front and 180 the back. Registered under
        /// RotationName so the storyboard can target it by name.
        /// </summary>
        private readonly AxisAngleRotation3D _rotation = new AxisAngleRotation3D(AxisY, 0);
        /// <summary>
        /// Only ScaleY ever changes, set to height/width in OnSizeChanged so the square mesh takes
        /// the control's aspect ratio.
        /// </summary>
        private readonly ScaleTransform3D _scale = new ScaleTransform3D(1.0, 1, 1);
        /// <summary>
        /// Turns the back face 180 degrees about the spin axis so it faces away from the camera at
        /// rest and toward it once _rotation reaches 180.
        /// </summary>
        private readonly AxisAngleRotation3D _backAxisAngleRotation3D;
        private readonly Viewport3D _viewPort;

        /// <summary>
        /// Flags the shared material so each Viewport2DVisual3D using it draws its Visual, the
        /// snapshot Image, as the texture.
        /// </summary>
        static IxledorFlip()
        {
            VisualHostMaterial.SetValue(Viewport2DVisual3D.IsVisualHostMaterialProperty, true);
        }

        public IxledorFlip()
        {
            _creationTime = DateTime.Now;
            SizeChanged += OnSizeChanged;
            // Raises the control above siblings with a lower ZIndex in the same Panel; the
            // viewport enlarged by OnSizeChanged reaches beyond the control's bounds.
            Panel.SetZIndex(this, 1000);
            // A private name scope lets Storyboard.Begin(this) resolve RotationName to _rotation.
            NameScope.SetNameScope(this, new NameScope());
            RegisterName(RotationName, _rotation);

            _backAxisAngleRotation3D = new AxisAngleRotation3D {Angle = 180};

            // Both faces share the same unit mesh at z = 0; only the front Material is set, so
            // each face is drawn only while its front side points at the camera.
            var faceBackModelVisual3D = new Viewport2DVisual3D
            {
                Geometry = Mesh,
                Material = VisualHostMaterial,
                Transform = new RotateTransform3D(_backAxisAngleRotation3D),
                Visual = _backFlipControls.Image
            };
            var faceFrontModelVisual3D = new Viewport2DVisual3D
            {
                Geometry = Mesh,
                Material = VisualHostMaterial,
                Visual = _frontFlipControls.Image
            };
            var facesModelVisual3D = new ModelVisual3D();
            facesModelVisual3D.Children.Add(faceBackModelVisual3D);
            facesModelVisual3D.Children.Add(faceFrontModelVisual3D);
            var transform3DGroup = new Transform3DGroup();
            transform3DGroup.Children.Add(new RotateTransform3D(_rotation));
            transform3DGroup.Children.Add(_scale);
            var scaleRotateModelVisual3D = new ModelVisual3D {Transform = transform3DGroup};
            scaleRotateModelVisual3D.Children.Add(facesModelVisual3D);
            // With a 30 degree horizontal field of view, a camera at 1/tan(15°) ≈ 3.73 sees 2
            // units of width at z = 0, so the 1-unit face spans half the viewport width;
            // OnSizeChanged doubles the viewport to match.
            double horizontalDistance = 1.0/Math.Tan(15.0*Math.PI/180);
            _viewPort = new Viewport3D
            {
                Camera = new PerspectiveCamera
                {
                    FieldOfView = 30.0,
                    Position = new Point3D(0, 0, horizontalDistance),
                    LookDirection = new Vector3D(0, 0, -1)
                },
                IsHitTestVisible = false,
                Visibility = Visibility.Hidden
            };

            RenderOptions.SetEdgeMode(_viewPort, EdgeMode.Aliased);

            _viewPort.Children.Add(new ModelVisual3D {Content = new AmbientLight(Colors.Gray)});
            _viewPort.Children.Add(new ModelVisual3D
            {
                Content = new DirectionalLight(Colors.White, new Vector3D(0.0, 0.0, -1.0))
            });
            _viewPort.Children.Add(scaleRotateModelVisual3D);
           
            // Later children draw on top, so the viewport sits under both live faces; DoSpin hides
            // those while the viewport is shown.
            _mainGridContentControl.Children.Add(_viewPort);
            _mainGridContentControl.Children.Add(_backFlipControls.ContentControl);
            _mainGridContentControl.Children.Add(_frontFlipControls.ContentControl);

            Content = _mainGridContentControl;

            // Property changed callbacks do not run for default values, so the default axis and
            // the front side are applied here.
            UpdateSpinAxis();
            RefreshCurrentFace();
        }

        #endregion

        #region DependencyProperties

        #region Back

        public static readonly DependencyProperty BackProperty = DependencyProperty.Register("Back", typeof (FrameworkElement), typeof (IxledorFlip), new PropertyMetadata(OnBackPropertyChanged));

        public FrameworkElement Back
        {
            get { return (FrameworkElement) GetValue(BackProperty); }
            set { SetValue(BackProperty, value); }
        }

        private static void OnBackPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (IxledorFlip) d;
            // The Border both hosts the element live and is the source of this side's snapshot.
            me._backFlipControls.Border.Child = me.Back;
        }

        #endregion

        #region Front

        public static readonly DependencyProperty FrontProperty = DependencyProperty.Register("Front", typeof (FrameworkElement), typeof (IxledorFlip), new PropertyMetadata(OnFrontPropertyChanged));

        public FrameworkElement Front
        {
            get { return (FrameworkElement) GetValue(FrontProperty); }
            set { SetValue(FrontProperty, value); }
        }

        private static void OnFrontPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (IxledorFlip) d;
            me._frontFlipControls.Border.Child = me.Front;
        }

        #endregion

        #region CurrentFaceProperty
        
        /// <summary>
        /// Default Front; changes are coerced away while IsAnimating is true, and each accepted
        /// change starts DoSpin.
        /// </summary>
        public static readonly DependencyProperty CurrentFaceProperty = DependencyProperty.Register("CurrentFace", typeof (FlipFace), typeof (IxledorFlip), new PropertyMetadata(FlipFace.Front, OnCurrentFacePropertyChanged, OnCurrentFacePropertyCoerceCallback));

        public FlipFace CurrentFace
        {
            get { return (FlipFace) GetValue(CurrentFaceProperty); }
            // SetCurrentValue keeps any binding on the property in place.
            set { this.SetCurrentValue(CurrentFaceProperty, value); }
        }

        private static void OnCurrentFacePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (IxledorFlip) d;
            me.DoSpin();
        }

        private static object OnCurrentFacePropertyCoerceCallback(DependencyObject d,
            object baseValue)
        {
            var me = (IxledorFlip) d;
            // Returning the current value during a turn leaves the property unchanged, so the
            // changed callback does not fire and the request is dropped, not queued.
            return me.IsAnimating ? me.CurrentFace : baseValue;
        }

        #endregion

        #region IsAnimatingProperty

        /// <summary>
        /// True from the start of DoSpin until OnStoryboardCompleted; read by the coerce callback,
        /// DoSpin and Spin.
        /// </summary>
        public static readonly DependencyProperty IsAnimatingProperty = DependencyProperty.Register("IsAnimating", typeof (bool), typeof (IxledorFlip), new PropertyMetadata(false));

        public bool IsAnimating
        {
            get { return (bool) GetValue(IsAnimatingProperty); }
            set { this.SetCurrentValue(IsAnimatingProperty, value); }
        }

        #endregion

        #region SpinAxisProperty

        public static readonly DependencyProperty SpinAxisProperty = DependencyProperty.Register("SpinAxis", typeof (Orientation), typeof (IxledorFlip), new PropertyMetadata(Orientation.Vertical, OnSpinAxisPropertyChanged));

        public Orientation SpinAxis
        {
            get { return (Orientation) GetValue(SpinAxisProperty); }
            set { SetValue(SpinAxisProperty, value); }
        }

        private static void OnSpinAxisPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var me = (IxledorFlip) d;
            me.UpdateSpinAxis();
        }

        #endregion

        #region SpinTimeProperty

        /// <summary>
        /// Turn duration in seconds, used as the time of the single key frame.
        /// </summary>
        public static readonly DependencyProperty SpinTimeProperty = DependencyProperty.Register("SpinTime", typeof (double), typeof (IxledorFlip), new PropertyMetadata(.4));

        public double SpinTime
        {
            get { return (double) GetValue(SpinTimeProperty); }
            set { SetValue(SpinTimeProperty, value); }
        }

        #endregion

        #endregion

        #region Methods

        private Storyboard CreateStoryboard()
        {
            // Front ends at 0 degrees and Back at 180; the animation starts from the current
            // angle, so a turn back to Front runs 180 to 0.
            double finalValue = CurrentFace == FlipFace.Front ? 0 : 180;
            var rotationAnimation = new DoubleAnimationUsingKeyFrames();
            var keyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(SpinTime));
            rotationAnimation.KeyFrames.Add(new EasingDoubleKeyFrame(finalValue, keyTime, new QuadraticEase {EasingMode = EasingMode.EaseInOut}));
            var storyboard = new Storyboard();
            // Targeting by name requires beginning the storyboard on an element whose name scope
            // holds RotationName, as DoSpin does with Begin(this).
            Storyboard.SetTargetName(rotationAnimation, RotationName);
            Storyboard.SetTargetProperty(rotationAnimation, new PropertyPath(AxisAngleRotation3D.AngleProperty));
            storyboard.Children.Add(rotationAnimation);
            return storyboard;
        }

        private BitmapFrame GetSnapshotImage(UIElement source, Size size)
        {
            // Lays the element out at exactly this size before capture; width and height are
            // truncated to whole pixels, e.g. 200.7 × 100.2 becomes 200 × 100.
            source.Measure(size);
            source.Arrange(new Rect(size));
            return ImageHelper.GetSnapshotImage(source, (int)size.Width, (int)size.Height, 0);
        }

        private void DoSpin()
        {
            if (IsAnimating)
                return;
            // Set before anything else so CurrentFace changes made during the turn are coerced
            // away.
            IsAnimating = true;
            // Both sides are captured at the control's current size and shown through the 3D faces
            // in place of the hidden live content.
            _backFlipControls.Image.Source = GetSnapshotImage(_backFlipControls.Border, RenderSize);
            _frontFlipControls.Image.Source = GetSnapshotImage(_frontFlipControls.Border, RenderSize);
            _viewPort.Visibility = Visibility.Visible;
            _frontFlipControls.ContentControl.Visibility = Visibility.Hidden;
            _backFlipControls.ContentControl.Visibility = Visibility.Hidden;

            // Before the control is loaded or within two seconds of construction, the angle jumps
            // to its end value and completion runs at once, so no turn is shown.
            if ((DateTime.Now - _creationTime).TotalSeconds < 2.0 || !IsLoaded)
            {
                double finalValue = CurrentFace == FlipFace.Front ? 0 : 180;
                _rotation.Angle = finalValue;
                OnStoryboardCompleted(null, null);
                return;
            }

            Storyboard storyboard = CreateStoryboard();
            storyboard.Completed += OnStoryboardCompleted;
            // The storyboard's default HoldEnd fill keeps the angle at its end value after
            // completion.
            storyboard.Begin(this);
        }

        /// <summary>
        /// Also called directly with null arguments from DoSpin. Clears IsAnimating, hides the
        /// viewport, shows the live content of CurrentFace and asks WPF to re-query command
        /// CanExecute states.
        /// </summary>
        private void OnStoryboardCompleted(object sender, EventArgs e)
        {
            if (IsAnimating)
            {
                IsAnimating = false;
                _viewPort.Visibility = Visibility.Hidden;
            }
            RefreshCurrentFace();
            CommandManager.InvalidateRequerySuggested();
        }

        private void RefreshCurrentFace()
        {
            // Exactly one live side is visible; the other stays hidden, so it is neither drawn nor
            // hit-tested under the shown one.
            if (CurrentFace == FlipFace.Front)
            {
                _frontFlipControls.ContentControl.Visibility = Visibility.Visible;
                _backFlipControls.ContentControl.Visibility = Visibility.Hidden;
            }
            else
            {
                _frontFlipControls.ContentControl.Visibility = Visibility.Hidden;
                _backFlipControls.ContentControl.Visibility = Visibility.Visible;
            }
        }

        private void UpdateSpinAxis()
        {
            // Vertical turns about the Y axis, Horizontal about X; both rotations share the axis
            // so the back face stays opposite the front.
            var axis = SpinAxis == Orientation.Vertical ? AxisY : AxisX;
            _rotation.Axis = axis;
            _backAxisAngleRotation3D.Axis = axis;
        }

        /// <summary>
        /// Toggles CurrentFace, whose changed callback runs DoSpin; ignored while a turn runs.
        /// </summary>
        public void Spin()
        {
            if (IsAnimating)
                return;
            CurrentFace = CurrentFace == FlipFace.Front ? FlipFace.Back : FlipFace.Front;
        }

        private void OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Negative margins of half the size on each side make the viewport twice the control's
            // width and height, centred on it, so the 1-unit face maps to the control's width.
            // Example: 200 × 100 gives margins -100 and -50, a 400 × 200 viewport, a face 200 px
            // wide and ScaleY 0.5 for 100 px high.
            double halfWidth = -e.NewSize.Width/2.0;
            double halfHight = -e.NewSize.Height/2.0;
            _viewPort.Margin = new Thickness(halfWidth, halfHight, halfWidth, halfHight);
            // Skipped at zero width to avoid dividing by zero.
            if (e.NewSize.Width > 0)
                _scale.ScaleY = e.NewSize.Height/e.NewSize.Width;
        }

        #endregion

        #region Private Fields

        private const string RotationName = "Rotation";

        private static readonly Vector3D AxisX = new Vector3D(1, 0, 0);
        private static readonly Vector3D AxisY = new Vector3D(0, 1, 0);
        private static readonly Vector3D AxisZ = new Vector3D(0, 0, 1);
        /// <summary>
        /// Shared by both faces of every instance; flagged as the visual host material in the
        /// static constructor.
        /// </summary>
        private static readonly Material VisualHostMaterial = new DiffuseMaterial(Brushes.White);

        /// <summary>
        /// A 1 × 1 square centred at the origin with its front side toward +Z, where the camera
        /// sits.
        /// </summary>
        private static readonly MeshGeometry3D Mesh = Plane.CreateXY(AxisZ, 1, 1);

        #endregion

        #region Nested type: Plane

        /// <summary>
        /// Builds flat quad meshes whose texture coordinates map an image's corners onto the quad's
        /// corners.
        /// </summary>
        internal class Plane
        {
            /// <summary>
            /// Adds a plane to an existing MeshGeometry3D.
            /// </summary>
            public static MeshGeometry3D AddPlaneToMesh(MeshGeometry3D mesh, Vector3D normal, Point3D upperLeft,
                                                        Point3D lowerLeft, Point3D lowerRight, Point3D upperRight)
            {
                // Offset so the new indices point at the four vertices added here even if the mesh
                // already holds some; an empty mesh gets 0,1,2 and 0,2,3.
                int count = mesh.Positions.Count;
                mesh.Positions.Add(upperLeft);
                mesh.Positions.Add(lowerLeft);
                mesh.Positions.Add(lowerRight);
                mesh.Positions.Add(upperRight);

                mesh.Normals.Add(normal);
                mesh.Normals.Add(normal);
                mesh.Normals.Add(normal);
                mesh.Normals.Add(normal);

                // Texture point (0,0) is the image's top-left and goes to upperLeft, so the image
                // appears upright.
                mesh.TextureCoordinates.Add(new Point(0, 0));
                mesh.TextureCoordinates.Add(new Point(0, 1));
                mesh.TextureCoordinates.Add(new Point(1, 1));
                mesh.TextureCoordinates.Add(new Point(1, 0));

                // Both triangles run counter-clockwise as seen from the +Z side of the quads
                // CreateXY builds, which makes that side their front.
                mesh.TriangleIndices.Add(count);
                mesh.TriangleIndices.Add(count + 1);
                mesh.TriangleIndices.Add(count + 2);
                mesh.TriangleIndices.Add(count);
                mesh.TriangleIndices.Add(count + 2);
                mesh.TriangleIndices.Add(count + 3);

                return mesh;
            }

            /// <summary>
            /// Creates a plane.
            /// </summary>
            public static MeshGeometry3D Create(Vector3D normal, Point3D upperLeft, Point3D lowerLeft, Point3D lowerRight,
                                                Point3D upperRight)
            {
                return AddPlaneToMesh(new MeshGeometry3D(), normal, upperLeft, lowerLeft, lowerRight, upperRight);
            }

            /// <summary>
            /// Creates a plane in the XY plane, centered at the origin.
            /// </summary>
            public static MeshGeometry3D CreateXY(Vector3D normal, double width, double height)
            {
                double halfWidth = width/2;
                double halfHeight = height/2;
                return Create(normal,
                              new Point3D(-halfWidth, halfHeight, 0),
                              new Point3D(-halfWidth, -halfHeight, 0),
                              new Point3D(halfWidth, -halfHeight, 0),
                              new Point3D(halfWidth, halfHeight, 0));
            }
        }

        #endregion

        #region Nested type: FlipControls

        /// <summary>
        /// The per-side parts: a transparent Border holding the element, the ContentControl that
        /// shows it live, and the Image that carries its snapshot onto a 3D face.
        /// </summary>
        internal class FlipControls
        {
            public FlipControls()
            {
                Border = new Border { Background = Brushes.Transparent };
                ContentControl = new ContentControl { Content = Border };
                // Stretch.None keeps the snapshot at its pixel size, which matches the control's
                // RenderSize.
                Image = new Image { Stretch = Stretch.None };
            }

            public Border Border { get; }

            public ContentControl ContentControl { get; }

            public Image Image { get; }
        }

        #endregion
    }
}
