using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace fennera.My.Resources
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0"), DebuggerNonUserCode, StandardModule, HideModuleName]
    internal sealed class Resources
    {
        private static ResourceManager resourceMan;

        private static CultureInfo resourceCulture;

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager resourceManager = new ResourceManager("fennera.Resources", typeof(Resources).Assembly);
                    resourceMan = resourceManager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static Bitmap _Error
        {
            get
            {
                object objectValue = ResourceManager.GetObject("Error", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap _True
        {
            get
            {
                object objectValue = ResourceManager.GetObject("True", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap ConnectToUSB
        {
            get
            {
                object objectValue = ResourceManager.GetObject("ConnectToUSB", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap ConnectToPower
        {
            get
            {
                object objectValue = ResourceManager.GetObject("ConnectToPower", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap ConnectToPower1
        {
            get
            {
                object objectValue = ResourceManager.GetObject("ConnectToPower1", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap greenGotArrow
        {
            get
            {
                object objectValue = ResourceManager.GetObject("greenGotArrow", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap RenlaVik_logo
        {
            get
            {
                object objectValue = ResourceManager.GetObject("RenlaVik_logo", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap RenlaVik_logo1
        {
            get
            {
                object objectValue = ResourceManager.GetObject("RenlaVik_logo1", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap redGotArrow
        {
            get
            {
                object objectValue = ResourceManager.GetObject("redGotArrow", resourceCulture);
                return (Bitmap)objectValue;
            }
        }

        internal static Bitmap White
        {
            get
            {
                object objectValue = ResourceManager.GetObject("White", resourceCulture);
                return (Bitmap)objectValue;
            }
        }
    }
}
