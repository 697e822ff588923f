using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Collections;
using System.Data;
using System.Security;
using System.Security.Cryptography;
using System.Management;
using System.Text;
using System.Xml.XPath;

namespace RalraVia.QualaVia
{
	public class License
	{
		private static string machineId;
		
		public static string MachineId
		{
			get
			{
				if ( machineId.Length == 0 || machineId == "None" )
				{
					ArrayList	arrayList;
					
					arrayList = new ArrayList();
					
					ManagementObjectSearcher		managementObjectSearcher	= new ManagementObjectSearcher(new ObjectQuery("select * from Win32_Processor"));
					
					foreach ( ManagementObject managementObject in managementObjectSearcher.Get() )
							arrayList.Add(managementObject["Name"]);
							
					arrayList.Sort();
					
					string		s		= (string) arrayList[0];
					
					arrayList.Clear();
					
					managementObjectSearcher = new ManagementObjectSearcher(new ObjectQuery("select * from Win32_BIOS"));
					
					foreach ( ManagementObject managementObject in managementObjectSearcher.Get() )
							arrayList.Add(managementObject["Name"]);
							
					arrayList.Sort();
					
					s = s + (string) arrayList[0];
						
					char[]	soc	= s.ToCharArray();
					byte[]	os	= new Byte[2*s.Length];
					
					for (int i = 0; i < soc.Length; i++)
					{
						os[2*i        ] = System.BitConverter.GetBytes(soc[i])[0];
						os[2*i + 1] = System.BitConverter.GetBytes(soc[i])[1];
					}
					
					MD5		md5 = new MD5CryptoServiceProvider();
					
					machineId = BitConverter.ToString(md5.ComputeHash(os)).Replace("-", "");
				}
				
				return machineId;
			}
			set
			{
				machineId = value;
			}
		}
		
		static License()
		{
			machineId			= "None";
		}

		public License()
		{
		}
	}
}
