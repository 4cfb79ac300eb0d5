/*
 * Describes the plug-in to Grasshopper: its name, icon and description, a fixed Guid that
 * identifies the assembly, and author details.
 */
using Grasshopper.Kernel;
using System;
using System.Windows.Forms;
using System.Drawing;
using GeoOpt.Properties;

namespace GeoOpt
{
    public class GeoOptInfo : GH_AssemblyInfo
    {
        public override string Name
        {
            get { return "GeoOpt";  }
        }
        public override Bitmap Icon
        {
            get { return Resources.logo24x24; }
        }

        public override string Description
        {
            get { return "Interactive exploration, form-finding and optimization of structural design concepts"; }
        }

        /// <summary>
        /// Grasshopper uses this Guid to tell the assembly apart, so the same value is returned on
        /// every call.
        /// </summary>
        public override Guid Id
        {
            get { return new Guid("5837A0CA-B5E7-4A36-800B-DAE1ACC25915"); }
        }

        public override string AuthorName
        {
            get { return "Alex Sample"; }
        }

        public override string AuthorContact
        {
            get { return "alex.sample@mail.example"; }
        }
    }
}
