/*
 * Drawing settings whose Save override returns at once, so nothing is saved.
 */
using System.Resources;
using PDToolkit;
using PDToolkit.Tools;
using PDToolkit.Geometry;
using PDToolkit.Cad;

namespace PDToolKit.Calculator.Library
{
    public class DrawingSettingsTemp : PDToolkit.Cad.DrawingSettings
	{
		public override void Save()
		{
			return;
		}
	}
}
