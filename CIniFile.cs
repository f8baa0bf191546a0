using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Collections;

namespace SFC30XInput
{
	/// <summary>
	/// Keeps three section tables (profile, settings, Recent.dat) and points m_Container at one of
	/// them. Every Get, Set, Save and Convert call works on whichever table m_Container holds at
	/// that moment, so the order of Load calls decides what they read. Section keys keep their
	/// brackets, e.g. "[Pad]".
	/// </summary>
	internal class CIniFile
	{
		

		private bool m_bModified;                       //是否有未保存数据
		private bool m_Autoload;                        //是否自动加载
		private string exepath;							//执行路径
		private string ConfigPath;                      //配置文件路径
		private string IniPath;							//EEPROM配置文件路径
		private string AutoIniPath;                     //自动生成配置文件路径
		private string m_PathName;                      //当前文件路径
		private string m_Guid_PathName;                 //guid为名文件的路径
		private string m_Dev_PathName;					//DevName文件的路径
		private string m_Last_PathName;					//上次文件路径
		private string m_RecentPathName;				//记录最新文件的路径
		private string m_DevName;                       //手柄名字					
		private string m_Guid;                          //手柄guid     
		public string m_RecentIniFileName;              //最新的ini文件的名字

		private string[] m_FileLineContainer;           //Ini文件 中每一行数据的存储容器(一级)
		private Hashtable m_Container;                  //中转变量，用于赋值(二级)
		private Hashtable m_SettingsContainer = new Hashtable();    //配置文件的存储容器(二级)
		private Hashtable m_FileContainer = new Hashtable();        //Ini文件的存储容器(二级)
		private Hashtable m_RecentFileContainer = new Hashtable();  //RecentFile文件的存储容器(二级)




		//执行路径   private 
		public CIniFile()
		{
			m_bModified = false;
			m_Autoload = false;

			//根目录/config，存放配置文件
			exepath = Application.StartupPath;
			// Recent.dat lives in the Ini folder next to the device-name profiles; guid-named
			// copies go to AutoIni.
			ConfigPath = exepath + "\\Config\\";
			IniPath = exepath + "\\Config\\\\Ini\\";
			AutoIniPath = exepath + "\\Config\\\\AutoIni\\";
			m_RecentPathName = IniPath + "Recent.dat";

			if (!Directory.Exists(ConfigPath)) //不存在的话就创建文件夹
			{
				Directory.CreateDirectory(ConfigPath);
			}
			if (!Directory.Exists(IniPath))
			{
				Directory.CreateDirectory(IniPath);
			}
			if (!Directory.Exists(AutoIniPath))
			{
				Directory.CreateDirectory(AutoIniPath);
			}


			m_PathName = null;
			m_Guid_PathName = null;
			m_Dev_PathName = null;

			m_RecentIniFileName = "";

			m_Last_PathName = "";
			m_DevName = null;
			m_Guid = null;

			// Until a load switches it, reads and writes go to the profile table.
			m_Container = m_FileContainer;
		}


		private string GetFileNameFromPathName(string pathName)
		{
			return Path.GetFileName(pathName);  //"D:\example\example.txt" --> "example.txt"    带后缀
			
		}

		private string GetFullPathFromPathName(string pathName)
		{
			string file = Path.GetFileName(pathName);      //"D:\example\example.txt"  --> "example.txt"
			return pathName.Replace(file, "");       //"d:\example\"
		}


		//功能     ：根据iniFilePath加载Ini文件的内容
		//state    pubilc
		//输入参数 fileName 文件名
		//返回值   true表示加载成功，false表示加载失败
		public bool LoadIniFile(string FileName)
		{
			//路径为空或路径没发生改变时,不进行任何操作
			if (FileName == null || FileName.Equals(m_Last_PathName))return false;


			// A null path returns false without reading. So does the path of the last successful
			// load, which means reloading the same file does nothing. Outside an automatic load
			// this also switches to the profile table and records the path, even when the file
			// then turns out to be missing.
			if (!m_Autoload)
			{
				m_Container = m_FileContainer;
				m_PathName = FileName;
			}
			if (!File.Exists(FileName))//文件不存在的话，返回错误
			{
				return false;
			}
			else
			{
				// Cleared before reading, so a failed read leaves the table empty rather than
				// holding the previous file.
				m_Container.Clear();   //容器清除
				try
				{
					m_FileLineContainer = File.ReadAllLines(FileName, Encoding.ASCII);//一行一行读取
				}
				catch
				{
					return false;
				}
				m_bModified = false;
				// Set only after a successful read, so a missing or unreadable file can be tried
				// again with the same path.
				m_Last_PathName = FileName;			//保存上次的文件路径，下次不重复读取
				ConvertFileTextToDictionary(m_FileLineContainer);

				if (!m_Autoload)
				{
					//当读取了EEPROM文件中的数据，把数据复制到AutoConfig文件中	
					if ((m_Guid_PathName != null) &&(m_Guid_PathName.Count() != 0)&& !m_PathName.Equals(m_Guid_PathName))
					{
						SaveIniFile(m_Guid_PathName);
					}
					if ((m_Dev_PathName != null) && (m_Dev_PathName.Count() != 0) && !m_PathName.Equals(m_Dev_PathName))
					{
						SaveIniFile(m_Dev_PathName);
					}
					//当读取了Config配置文件的数据，记录最新读取的ini文件的名字
					if (m_Container == m_FileContainer && m_DevName != null && m_Guid != null)
					{
						m_RecentIniFileName = GetFileNameFromPathName(FileName);                          //记录最新的ini文件的名字
						SaveRecentIniFileName(m_DevName, m_Guid, m_RecentIniFileName);                    //保存最新的ini文件的名字
					}
				}
				return true;
			}
		}





		//功能     ：根据设备名，guid加载对应的配置文件
		//state    pubilc
		//输入参数 DevName 设备名
		//输入参数 guid
		public bool LoadIniFile(string DevName,string guid)
		{
			// Lookup order: the file recorded in Recent.dat under "[DevName]" for this guid, then
			// the guid copy in AutoIni, then the device-name file in Ini. For DevName "Pad" and
			// guid "G" that is Ini\<recorded name>, AutoIni\Pad_G.ini, Ini\Pad.ini.
			if (DevName == null || guid == null) return false;

			m_DevName = DevName;
			m_Guid = guid;
			m_Guid_PathName = AutoIniPath + DevName + "_" + guid+ ".ini";
			m_Dev_PathName = IniPath + DevName + ".ini";
			m_RecentIniFileName = DevName + ".ini";
			// While set, the one-argument load leaves m_Container and m_PathName alone and copies
			// to no other profile, so this method picks the table for each step itself.
			m_Autoload = true;           //告知内部修改属性

			bool loadsucceed;
			string RecentFileName=null;

			//打开最新记录的.ini
			m_Container = m_RecentFileContainer;
			loadsucceed = LoadIniFile(m_RecentPathName);	//根据设备名字读取最新记录的ini文件名
			if (loadsucceed)										            //成功记录则加载ini文件
			{
				// Null when the device has no section or the section has no line for this guid.
				RecentFileName = GetFileString("[" + DevName + "]", guid);
				if (RecentFileName != null)
				{
				}
				else
				{
					loadsucceed = false;
				}
			}
			else
			{
				// No entry was read, so one is started for this device, and loading falls through
				// to the guid and device-name files.
				SaveRecentIniFileName(DevName,guid, DevName + ".ini");	    //没有当前设备的记录则建立一个以设备名字命名的.ini
			}

			m_Container = m_FileContainer;
			if (loadsucceed)									                //正常记录则加载ini文件
			{
				loadsucceed = LoadIniFile(IniPath + RecentFileName);
			}

			if (!loadsucceed)												//没有最新记录的ini，则读取AutoConfig文件
			{
				loadsucceed = LoadIniFile(m_Guid_PathName);
			}
			else															//有最新记录的ini，保存
			{
				m_RecentIniFileName = GetFileNameFromPathName(IniPath+ RecentFileName);    //保存最新记录的ini文件名字
			}
			

			if (!loadsucceed)												//没有最新记录的ini，AutoConfig没存储， Recent.dat中也没有，则再找有没有名字一样的文件
			{
				loadsucceed = LoadIniFile( m_Dev_PathName);
				// A profile found only by device name is copied to the guid file and recorded, so
				// the next start finds it at an earlier step.
				if (loadsucceed)											//从名字为设备名的ini读取了数据
				{
					//把数据存到对应的guid中
					SaveIniFile(m_Guid_PathName);							//复制到AutoConfig文件中
					m_RecentIniFileName = GetFileNameFromPathName(m_Dev_PathName);//保存最新记录的ini文件名字
					SaveRecentIniFileName(DevName,guid, DevName + ".ini");	//并且修改记录
				}
			}
			// Reset on every path past the null check, so later single-file loads behave normally.
			m_Autoload = false;
			return loadsucceed;
		}


		//功能     ：  把Conifg文件的数据加载到m_SettingsContainer(二级)中
		//state    ： pubilc
		//输入参数 ：  Config文件的路径
		public bool LoadSettings(string FileName)
		{
			// Unlike LoadIniFile, this rereads even an unchanged path. It leaves m_Container on
			// the settings table, so later Get and Set calls go there until another load switches
			// back. It also replaces m_PathName, which SetFileString saves to.
			if (FileName == null) return false;

			m_Container = m_SettingsContainer;           
			m_PathName = FileName;
			if (!File.Exists(FileName))//文件不存在的话，返回错误
			{
				return false;
			}
			else
			{
				m_Container.Clear();   //容器清除
				try
				{
					m_FileLineContainer = File.ReadAllLines(FileName, Encoding.ASCII);//一行一行读取
				}
				catch
				{
					return false;
				}
				ConvertFileTextToDictionary(m_FileLineContainer);
				return true;
			}
			
		}


		//功能     ：  把文件的一级字符串容器转换为两级的字符串容器
		//state    :pubilc
		//输入参数 ： 一级字符串容器  string[]
		public void ConvertFileTextToDictionary(string[] Text)
		{

			// Parses INI lines into m_Container, each line trimmed first. A header must start with
			// '[', and its key runs through the first ']', so "[Pad] x" gives "[Pad]". Lines before
			// the first header are ignored.
			int i = 0;
			int cnt = Text.Count();
			string textLine, section, item, itemValue;
			Hashtable sectionTable;

			if (cnt < 0) return;

			while (i < cnt)
			{
				textLine = Text[i++];
				textLine = textLine.Trim();

				int posLeft = textLine.IndexOf('[');
				int posRight = textLine.IndexOf(']');

				//一定先找到section的名字，没找到则继续
				if (posLeft == 0 && posRight > 0)
				{
					section = textLine.Substring(0, posRight + 1);
					section = section.Trim();

					if (section.Count() > 0)
					{
						sectionTable = new Hashtable();
						while (i < cnt)
						{
							textLine = Text[i];
							textLine = textLine.Trim();
							int posEqualLef = textLine.IndexOf('=');

							// An item needs '=' after at least one character and before the last,
							// so "=x" and "k=" are skipped. The value is everything after the
							// first '='.
							if (posEqualLef > 0 && posEqualLef < textLine.Count() - 1)
							{
								item = textLine.Substring(0, textLine.IndexOf('='));
								item = item.Trim();
								if (item.Count() > 0)
								{
									itemValue = textLine.Substring(textLine.IndexOf('=') + 1);
									itemValue = itemValue.Trim();
									// A repeated item keeps its first value, as a repeated section does.
									if (!sectionTable.ContainsKey(item))
										sectionTable.Add(item, itemValue);
								}
							}
						else if (textLine.IndexOf('[') >= 0)
							{
								// i is not advanced, so this line is read again by the outer loop
								// as a possible header.
								break;       //遇到下一个[】，说明下一部分是下一个section的
							}
							i++;
						}
						// A repeated section name makes Add throw. The exception is swallowed, so
						// only the first occurrence is kept.
						try
						{
							m_Container.Add(section, sectionTable);     //添加到当前的二级容器中
						}
						catch
						{

						}
						
					}
				}
			}
		}





		//功能     ：根据Section名与Item名访问字符串变量，返回参数类型是string
		//state    :pubilc
		//输入参数 ： Section(例如[DiInput_switch]):字符串   Item(例如 HF1 = DIK_B):字符串
		public string GetFileString(string Section, string Item)
		{
			// Both keys must match exactly, case included, and the section must include its
			// brackets. Returns null when either is missing.
			foreach (DictionaryEntry entry in m_Container)
			{
				//二级遍历,找到一样的section
				if (entry.Key.Equals(Section))
				{
					foreach (DictionaryEntry itementry in (Hashtable)entry.Value)
					{
						//三级遍历，找到一样的Item
						if (itementry.Key.Equals(Item))
						{
							return (string)itementry.Value;
						}
					}
				}
			}
			return null;
		}


		//功能     ：根据Section名与Item名设置字符串变量
		//state    ： pubilc
		//输入参数 ： Section:字符串  Item:字符串   Value:字符串(要存储的值)
		public void SetFileString(string Section, string Item, string Value)
		{
			Hashtable newHashtable;
			foreach (DictionaryEntry entry in m_Container)
			{
				//二级遍历,找到一样的section
				if (entry.Key.Equals(Section))
				{
					newHashtable = (Hashtable)entry.Value;
					foreach (DictionaryEntry itementry in newHashtable)
					{
						//三级遍历，找到一样的Item
						if (itementry.Key.Equals(Item))
						{
							if (itementry.Value.Equals(Value))
							{
								goto end;//无需替换直接跳出
							}

							// Remove then Add on the table being enumerated works only because the
							// goto leaves the loop before the enumerator moves again.
							newHashtable.Remove(itementry.Key);
							newHashtable.Add(itementry.Key, Value);
							m_bModified = true;
							goto end;       //修改项目完毕，跳出所有循环
						}
					}
					//能运行到这行表示没有此item
					newHashtable.Add(Item, Value);
					m_bModified = true;
					goto end;           //添加内容完毕,跳出所有循环
				}
			}
			//能运行到这行代码的位置，表示没有此section
			newHashtable = new Hashtable();
			newHashtable.Add(Item, Value);
			m_Container.Add(Section, newHashtable);
			m_bModified = true;

		end:
			if (m_bModified)        //修改了数据,需要保存到文件
			{
				// Every change goes straight to disk. For the profile table it is written to the
				// guid, device-name and current paths, up to three files; for the settings table,
				// only to the current path. The Recent.dat table is not saved here, because
				// SaveRecentIniFileName saves it itself. Setting an equal value writes nothing.
				if (m_Container == m_FileContainer)
				{
					if (m_Guid_PathName != null) SaveIniFile(m_Guid_PathName);
					if (m_Dev_PathName != null) SaveIniFile(m_Dev_PathName);
					if (m_PathName != null) SaveIniFile(m_PathName);
				}
				else if (m_Container == m_SettingsContainer)
				{
					if (m_PathName != null) SaveIniFile(m_PathName);
				}
				m_bModified = false;
			}
		}








		//功能     ：根据Section名与Item名访问整型变量，返回参数类型是int
		//state    :pubilc
		//输入参数 ： Section(例如[DiInput_switch]):字符串   Item(例如 HF1 = DIK_B):字符串
		public int GetInt(string Section, string Item)
		{
			// -1 is returned when the item is missing or is not an integer.
			return GetInt(Section, Item, -1);
		}


		//功能     ：根据Section名与Item名访问整型变量，返回参数类型是int
		//state    :pubilc
		//输入参数 ： Section(例如[DiInput_switch]):字符串   Item(例如 HF1 = DIK_B):字符串;DefaultValue 默认值
		public int GetInt(string Section, string Item, int DefaultValue)
		{
			int result = DefaultValue;

			foreach (DictionaryEntry entry in m_Container)
			{
				//二级遍历,找到一样的section
				if (entry.Key.Equals(Section))
				{
					foreach (DictionaryEntry itementry in (Hashtable)entry.Value)
					{
						//三级遍历，找到一样的Item
						if (itementry.Key.Equals(Item))
						{
							try
							{
								// A value that int.Parse rejects leaves the default in place
								// instead of throwing.
								result = int.Parse((string)itementry.Value);
							}
							catch 
							{
							}
							
						}
					}
				}
			}
			return result;
		}


		//功能     ：根据Section名与Item名设置整型变量
		//state    ： pubilc
		//输入参数 ： Section:字符串  Item:字符串   Value:整型(要存储的值)
		public void SetInt(string Section, string Item, int Value)
		{
			SetFileString(Section, Item, Value.ToString());
		}


		//功能     ： 保存数据到对应的.ini文件中
		//state    ： pubilc
		//输入参数 ： Ini文件的路径
		public void SaveIniFile(string FileName)
		{
			// Rewrites the whole file from the current m_Container. Hashtable keeps no order, so
			// sections and items come out in hash order, not file order. Each section ends with a
			// blank line.
			string path = GetFullPathFromPathName(FileName);
			if (!Directory.Exists(path)) //不存在的话就创建文件夹
			{
				Directory.CreateDirectory(path);
			}



			StreamWriter outFile = new StreamWriter(FileName, false, Encoding.UTF8);
			foreach (DictionaryEntry entry in m_Container)
			{
				outFile.WriteLine(entry.Key);
				foreach (DictionaryEntry itementry in (Hashtable)entry.Value)
				{
					outFile.WriteLine(itementry.Key + "=" + itementry.Value);
				}
				outFile.Write("\n");
			}
			outFile.Close();
			m_bModified = false;
		}



		//功能     ：记录最新的ini文件名字
		//state    ： pubilc
		//输入参数 ： 文件路径; FileName ini文件名字(大概只需要名，不需要路径)
		//特别注意 ： 记录的结构是 " [Switch HD S30] " 设备名字，  " HD30 = XXX.ini " 记录最新， XXX.ini该设备最新配置的ini文件
		public void SaveRecentIniFileName(string section, string Item, string FileName)
		{
			//读Recent.dat为了不影响加载数据，存之前需要记录m_Container,Recent文件操作完之后，再还原m_Container
			Hashtable  savedContainer = m_Container;
			// The Recent.dat table is swapped in here and the caller's table is restored at the
			// end.
			m_Container = m_RecentFileContainer;
			// With no Recent.dat yet, only an empty "[section]" is written and FileName is not
			// recorded; the name is stored from the next call on.
			if (!File.Exists(m_RecentPathName))//没有Recent文件的话，需要先创建
			{
				Hashtable newHashtable = new Hashtable();   //new一个用于保存section和item的关系
				m_Container.Add("[" + section + "]", newHashtable);
				SaveIniFile(m_RecentPathName);						//存储到Recent.dat中
			}
			else
			{
				// The bare device name gets its brackets here and the guid is the item, e.g.
				// "[Pad]" holding "G=Pad.ini". The file is read again first, so that what another
				// pad recorded since this table was loaded is kept.
				m_Container.Clear();
				ConvertFileTextToDictionary(File.ReadAllLines(m_RecentPathName, Encoding.ASCII));
				SetFileString("[" + section + "]", Item, FileName);   //切换了配置文件
				SaveIniFile(m_RecentPathName);						 //存储到Recent.dat中
			}
			m_Container = savedContainer;
		}
	}
}
