using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Launcher
{
	public partial class MainForm : Form
	{
		public void OnOpenClick2(object sender, EventArgs e)
		{
			if (StringEquality.Call(TextGetter.Invoke(Button44), PackedStringReader.ReadString(35709)))
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selectionKey = ComposeSelection(PackedStringReader.ReadString(34151), ComboA43, ComboB43);
				string selectionValue = LookupSource(selectionKey);
				if (StringEquality.Call(selectionValue, ""))
				{
					return;
				}
				DialogResult dialogResult = Sentinel133.Call(PackedStringReader.ReadString(41876), PackedStringReader.ReadString(36208), (MessageBoxButtons)PackedDataReader.ReadInt32(34436));
				if ((int)dialogResult == PackedDataReader.ReadInt32(34440))
				{
					return;
				}
				SendRequestAndDecode(settings.MachineId, HostKeyReader.Invoke(Sentinel81.Invoke(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""))));
				currentDocument = new PacketInfo(selectionKey, InternalHolder016.Invoke(selectionValue), InternalHolder016.Invoke(selectionValue), "");
				bindings = InternalHolder064.Call();
				Sentinel31.Invoke(Button44, PackedDataReader.ReadInt32(34444) != 0);
				ArrayList arrayList = Sentinel77.Call();
				SearchCriteria criteria = new SearchCriteria(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""), TextGetter.Invoke(nameTextBox));
				DocumentBinder binder = new DocumentBinder(currentDocument, this);
				Sentinel58.Invoke(bindings, binder);
				binder.Apply(criteria);
				Sentinel31.Invoke(Button44, PackedDataReader.ReadInt32(34448) != 0);
				LabelTextSetter.Invoke(Button44, PackedStringReader.ReadString(35720));
				Sentinel54.Invoke(StatusLabel, PackedStringReader.ReadString(48531));
				Sentinel31.Invoke(cancelButton, PackedDataReader.ReadInt32(34452) != 0);
				return;
			}
			else
			{
				Sentinel31.Invoke(Button44, PackedDataReader.ReadInt32(34456) != 0);
				FlushEntries();
				Sentinel31.Invoke(Button44, PackedDataReader.ReadInt32(34460) != 0);
				LabelTextSetter.Invoke(Button44, PackedStringReader.ReadString(35709));
				Sentinel54.Invoke(StatusLabel, PackedStringReader.ReadString(48600));
				Sentinel31.Invoke(cancelButton, PackedDataReader.ReadInt32(34464) != 0);
			}
			if (sender == null)
			{
				Sentinel54.Invoke(StatusLabel, PackedStringReader.ReadString(38285));
				InternalHolder003.Call(PackedStringReader.ReadString(38356));
				ProcessFactory.Call(PackedStringReader.ReadString(34294));
			}
		}

		private void FillSourceList(XmlNode parentNode)
		{
			IEnumerator enumerator = ProtectedHolder049.Invoke(NodeAccessor.Invoke(parentNode));
			try
			{
				while (ProtectedHolder018.Invoke(enumerator))
				{
					XmlNode xmlNode = (XmlNode)CurrentNodeReader.Invoke(enumerator);
					int index = Sentinel6.Invoke(Sentinel87.Invoke(ComboA43), Sentinel34.Invoke(xmlNode));
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					ProtectedHolder043.Invoke(disposable);
				}
			}
			Sentinel117.Invoke(ComboA43, PackedDataReader.ReadInt32(34468));
		}

		private void RefreshTargets(object sender, EventArgs e)
		{
			Sentinel25.Invoke(Sentinel87.Invoke(ComboB43));
			XmlDocument xmlDocument = Sentinel15.Call();
			XmlLoader.Load(xmlDocument, StartUrlProvider.Invoke());
			IEnumerator enumerator = ProtectedHolder049.Invoke(NodeAccessor.Invoke(Sentinel37.Invoke(NodeAccessor.Invoke(xmlDocument), PackedDataReader.ReadInt32(34472))));
			try
			{
				while (ProtectedHolder018.Invoke(enumerator))
				{
					XmlNode xmlNode = (XmlNode)CurrentNodeReader.Invoke(enumerator);
					if (StringEquality.Call(Sentinel34.Invoke(xmlNode), PackedStringReader.ReadString(34151)))
					{
						IEnumerator enumerator2 = ProtectedHolder049.Invoke(NodeAccessor.Invoke(xmlNode));
						try
						{
							while (ProtectedHolder018.Invoke(enumerator2))
							{
								XmlNode xmlNode2 = (XmlNode)CurrentNodeReader.Invoke(enumerator2);
								if (StringEquality.Call(Sentinel34.Invoke(xmlNode2), LowerCaser.Invoke(ProtectedHolder007.Invoke(ComboA43))))
								{
									IEnumerator enumerator3 = ProtectedHolder049.Invoke(NodeAccessor.Invoke(xmlNode2));
									try
									{
										while (ProtectedHolder018.Invoke(enumerator3))
										{
											XmlNode xmlNode3 = (XmlNode)CurrentNodeReader.Invoke(enumerator3);
											int index2 = Sentinel6.Invoke(Sentinel87.Invoke(ComboB43), ProtectedHolder098.Invoke(ProtectedHolder058.Invoke(xmlNode3, PackedStringReader.ReadString(34409))));
										}
										break;
									}
									finally
									{
										IDisposable disposable2 = enumerator3 as IDisposable;
										if (disposable2 != null)
										{
											ProtectedHolder043.Invoke(disposable2);
										}
									}
								}
							}
							break;
						}
						finally
						{
							IDisposable disposable3 = enumerator2 as IDisposable;
							if (disposable3 != null)
							{
								ProtectedHolder043.Invoke(disposable3);
							}
						}
					}
				}
			}
			finally
			{
				IDisposable disposable4 = enumerator as IDisposable;
				if (disposable4 != null)
				{
					ProtectedHolder043.Invoke(disposable4);
				}
			}
			Sentinel117.Invoke(ComboB43, PackedDataReader.ReadInt32(34476));
		}

		public void OnReloadClick(object sender, EventArgs e)
		{
			if (StringEquality.Call(TextGetter.Invoke(Button40), PackedStringReader.ReadString(35709)))
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selectionKey = ComposeSelection(PackedStringReader.ReadString(34180), ComboA39, ComboB39);
				string selectionValue = LookupSource(selectionKey);
				if (StringEquality.Call(selectionValue, ""))
				{
					return;
				}
				DialogResult dialogResult = Sentinel133.Call(PackedStringReader.ReadString(41876), PackedStringReader.ReadString(36208), (MessageBoxButtons)PackedDataReader.ReadInt32(34480));
				if ((int)dialogResult == PackedDataReader.ReadInt32(34484))
				{
					return;
				}
				SendRequestAndDecode(settings.MachineId, HostKeyReader.Invoke(Sentinel81.Invoke(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""))));
				currentDocument = new PacketInfo(selectionKey, InternalHolder016.Invoke(selectionValue), InternalHolder016.Invoke(selectionValue), "");
				bindings = InternalHolder064.Call();
				Sentinel31.Invoke(Button40, PackedDataReader.ReadInt32(34488) != 0);
				ArrayList arrayList = Sentinel77.Call();
				SearchCriteria criteria = new SearchCriteria(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""), TextGetter.Invoke(nameTextBox));
				DocumentBinder binder = new DocumentBinder(currentDocument, this);
				Sentinel58.Invoke(bindings, binder);
				binder.Apply(criteria);
				Sentinel31.Invoke(Button40, PackedDataReader.ReadInt32(34492) != 0);
				LabelTextSetter.Invoke(Button40, PackedStringReader.ReadString(35720));
				Sentinel54.Invoke(StatusLabel, PackedStringReader.ReadString(48669));
				Sentinel31.Invoke(cancelButton, PackedDataReader.ReadInt32(34496) != 0);
				return;
			}
			else
			{
				Sentinel31.Invoke(Button40, PackedDataReader.ReadInt32(34500) != 0);
				FlushEntries();
				Sentinel31.Invoke(Button40, PackedDataReader.ReadInt32(34504) != 0);
				LabelTextSetter.Invoke(Button40, PackedStringReader.ReadString(35709));
				Sentinel54.Invoke(StatusLabel, PackedStringReader.ReadString(48750));
				Sentinel31.Invoke(cancelButton, PackedDataReader.ReadInt32(34508) != 0);
			}
			if (sender == null)
			{
				Sentinel54.Invoke(StatusLabel, PackedStringReader.ReadString(38285));
				InternalHolder003.Call(PackedStringReader.ReadString(38356));
				ProcessFactory.Call(PackedStringReader.ReadString(34294));
			}
		}

		private void FillLayoutList(XmlNode parentNode)
		{
			IEnumerator enumerator = ProtectedHolder049.Invoke(NodeAccessor.Invoke(parentNode));
			try
			{
				while (ProtectedHolder018.Invoke(enumerator))
				{
					XmlNode xmlNode = (XmlNode)CurrentNodeReader.Invoke(enumerator);
					int index = Sentinel6.Invoke(Sentinel87.Invoke(ComboA39), Sentinel34.Invoke(xmlNode));
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					ProtectedHolder043.Invoke(disposable);
				}
			}
			Sentinel117.Invoke(ComboA39, PackedDataReader.ReadInt32(34512));
		}

		private void LoadTags(object sender, EventArgs e)
		{
			Sentinel25.Invoke(Sentinel87.Invoke(ComboB39));
			XmlDocument xmlDocument = Sentinel15.Call();
			XmlLoader.Load(xmlDocument, StartUrlProvider.Invoke());
			IEnumerator enumerator = ProtectedHolder049.Invoke(NodeAccessor.Invoke(Sentinel37.Invoke(NodeAccessor.Invoke(xmlDocument), PackedDataReader.ReadInt32(34516))));
			try
			{
				while (ProtectedHolder018.Invoke(enumerator))
				{
					XmlNode xmlNode = (XmlNode)CurrentNodeReader.Invoke(enumerator);
					if (StringEquality.Call(Sentinel34.Invoke(xmlNode), PackedStringReader.ReadString(34180)))
					{
						IEnumerator enumerator2 = ProtectedHolder049.Invoke(NodeAccessor.Invoke(xmlNode));
						try
						{
							while (ProtectedHolder018.Invoke(enumerator2))
							{
								XmlNode xmlNode2 = (XmlNode)CurrentNodeReader.Invoke(enumerator2);
								if (StringEquality.Call(Sentinel34.Invoke(xmlNode2), LowerCaser.Invoke(ProtectedHolder007.Invoke(ComboA39))))
								{
									IEnumerator enumerator3 = ProtectedHolder049.Invoke(NodeAccessor.Invoke(xmlNode2));
									try
									{
										while (ProtectedHolder018.Invoke(enumerator3))
										{
											XmlNode xmlNode3 = (XmlNode)CurrentNodeReader.Invoke(enumerator3);
											int index2 = Sentinel6.Invoke(Sentinel87.Invoke(ComboB39), ProtectedHolder098.Invoke(ProtectedHolder058.Invoke(xmlNode3, PackedStringReader.ReadString(34409))));
										}
										break;
									}
									finally
									{
										IDisposable disposable2 = enumerator3 as IDisposable;
										if (disposable2 != null)
										{
											ProtectedHolder043.Invoke(disposable2);
										}
									}
								}
							}
							break;
						}
						finally
						{
							IDisposable disposable3 = enumerator2 as IDisposable;
							if (disposable3 != null)
							{
								ProtectedHolder043.Invoke(disposable3);
							}
						}
					}
				}
			}
			finally
			{
				IDisposable disposable4 = enumerator as IDisposable;
				if (disposable4 != null)
				{
					ProtectedHolder043.Invoke(disposable4);
				}
			}
			Sentinel117.Invoke(ComboB39, PackedDataReader.ReadInt32(34520));
		}
	}
}
