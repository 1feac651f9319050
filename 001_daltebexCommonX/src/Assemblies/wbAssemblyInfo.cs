using System;
using System.Reflection;

namespace daltebex.CommonX.Assemblies
{
	public class wbAssemblyInfo
	{
		#region Constructor
		public wbAssemblyInfo(Assembly _cAssm)
		{
			_cAssembly = _cAssm;
		}
		
		#endregion

		#region Properties
		public string AssmName
		{
			get { return _cAssembly.GetName().Name; }
		}

		public string CodeBase
		{
			get { return _cAssembly.CodeBase; }
		}

		public string Version
		{
			get { return _cAssembly.GetName().Version.ToString(); }
		}

		public string Copyright
		{
			get 
			{
				Type _cType = typeof(AssemblyCopyrightAttribute);
				//GetCustomAttributes will always return an array, HOWEVER it may be empty 
				object[] _cAttrs = _cAssembly.GetCustomAttributes(_cType, false); 
				return (_cAttrs.Length > 0)? 
					((AssemblyCopyrightAttribute)_cAttrs[0]).Copyright 
					:
					string.Empty;
			}
		}

		public string Company
		{
			get 
			{
				Type _cType = typeof(AssemblyCompanyAttribute);
				//GetCustomAttributes will always return an array, HOWEVER it may be empty 
				object[] _cAttrs = _cAssembly.GetCustomAttributes(_cType, false); 
				return (_cAttrs.Length > 0)? 
					((AssemblyCompanyAttribute)_cAttrs[0]).Company 
					:
					string.Empty;
			}
		}

		public string Description
		{
			get 
			{
				Type _cType = typeof(AssemblyDescriptionAttribute);
				//GetCustomAttributes will always return an array, HOWEVER it may be empty 
				object[] _cAttrs = _cAssembly.GetCustomAttributes(_cType, false); 
				return (_cAttrs.Length > 0)? 
					((AssemblyDescriptionAttribute)_cAttrs[0]).Description 
					:
					string.Empty;
			}
		}

		public string Title
		{
			get 
			{
				Type _cType = typeof(AssemblyTitleAttribute);
				//GetCustomAttributes will always return an array, HOWEVER it may be empty 
				object[] _cAttrs = _cAssembly.GetCustomAttributes(_cType, false); 
				return (_cAttrs.Length > 0)? 
					((AssemblyTitleAttribute)_cAttrs[0]).Title 
					:
					string.Empty;
			}
		}

		public string Product
		{
			get 
			{
				Type _cType = typeof(AssemblyProductAttribute);
				//GetCustomAttributes will always return an array, HOWEVER it may be empty 
				object[] _cAttrs = _cAssembly.GetCustomAttributes(_cType, false); 
				return (_cAttrs.Length > 0)? 
					((AssemblyProductAttribute)_cAttrs[0]).Product 
					:
					string.Empty;
			}
		}

		#endregion		

		#region Fields 
		private Assembly _cAssembly;
		#endregion

	}
}
