// Stands in for DevExpress.Skins.SkinManager: keeps the skin assemblies the host's themes register
// (a theme is Themes\<host>\<name>\<name>.dll, so a skin is known by its assembly's name).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DevExpress.Skins
{
	public class SkinManager
	{
		private static readonly SkinManager s_Default = new SkinManager();
		private readonly Dictionary<string, Assembly> m_Skins = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);

		public static SkinManager Default
		{
			get { return s_Default; }
		}

		public static bool AllowFormSkins { get; private set; }

		public static void EnableFormSkins()
		{
			AllowFormSkins = true;
		}

		public void RegisterAssembly(Assembly assembly)
		{
			if (null == assembly)
				throw new ArgumentNullException("assembly");
			m_Skins[assembly.GetName().Name] = assembly;
		}

		internal bool IsRegistered(string skinName)
		{
			return null != skinName && m_Skins.ContainsKey(skinName);
		}
	}
}
