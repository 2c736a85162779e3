using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml;

namespace Launcher
{
	public partial class MainForm : Form
	{
		public void OnOpenClick2(object sender, EventArgs e)
		{
			if (Button44.Text == PackedStringReader.ReadString(35709))
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selectionKey = ComposeSelection(PackedStringReader.ReadString(34151), ComboA43, ComboB43);
				string selectionValue = LookupSource(selectionKey);
				if (selectionValue == "")
				{
					return;
				}
				DialogResult dialogResult = MessageBox.Show(PackedStringReader.ReadString(41876), PackedStringReader.ReadString(36208), (MessageBoxButtons)PackedDataReader.ReadInt32(34436));
				if ((int)dialogResult == PackedDataReader.ReadInt32(34440))
				{
					return;
				}
				SendRequestAndDecode(settings.MachineId, HostKeyReader.Invoke(Sentinel81.Invoke(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""))));
				currentDocument = new PacketInfo(selectionKey, selectionValue.Trim(), selectionValue.Trim(), "");
				bindings = new List<DocumentBinder>();
				Button44.Visible = PackedDataReader.ReadInt32(34444) != 0;
				SearchCriteria criteria = new SearchCriteria(Sentinel99.Trim(pathTextBox.Text, PackedStringReader.ReadString(1390), ""), nameTextBox.Text);
				DocumentBinder binder = new DocumentBinder(currentDocument, this);
				bindings.Add(binder);
				binder.Apply(criteria);
				Button44.Visible = PackedDataReader.ReadInt32(34448) != 0;
				Button44.Text = PackedStringReader.ReadString(35720);
				StatusLabel.Text = PackedStringReader.ReadString(48531);
				cancelButton.Visible = PackedDataReader.ReadInt32(34452) != 0;
				return;
			}
			else
			{
				Button44.Visible = PackedDataReader.ReadInt32(34456) != 0;
				FlushEntries();
				Button44.Visible = PackedDataReader.ReadInt32(34460) != 0;
				Button44.Text = PackedStringReader.ReadString(35709);
				StatusLabel.Text = PackedStringReader.ReadString(48600);
				cancelButton.Visible = PackedDataReader.ReadInt32(34464) != 0;
			}
			if (sender == null)
			{
				StatusLabel.Text = PackedStringReader.ReadString(38285);
				MessageBox.Show(PackedStringReader.ReadString(38356));
				Process.Start(PackedStringReader.ReadString(34294));
			}
		}

		private void FillSourceList(XmlNode parentNode)
		{
			IEnumerator enumerator = parentNode.ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode xmlNode = (XmlNode)enumerator.Current;
					ComboA43.Items.Add(xmlNode.Name);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			ComboA43.SelectedIndex = PackedDataReader.ReadInt32(34468);
		}

		private void RefreshTargets(object sender, EventArgs e)
		{
			ComboB43.Items.Clear();
			XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
			xmlDocument.Load(StartUrlProvider.Invoke());
			IEnumerator enumerator = xmlDocument.ChildNodes[PackedDataReader.ReadInt32(34472)].ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode xmlNode = (XmlNode)enumerator.Current;
					if (xmlNode.Name == PackedStringReader.ReadString(34151))
					{
						IEnumerator enumerator2 = xmlNode.ChildNodes.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								XmlNode xmlNode2 = (XmlNode)enumerator2.Current;
								if (xmlNode2.Name == ComboA43.Text.ToLower())
								{
									IEnumerator enumerator3 = xmlNode2.ChildNodes.GetEnumerator();
									try
									{
										while (enumerator3.MoveNext())
										{
											XmlNode xmlNode3 = (XmlNode)enumerator3.Current;
											ComboB43.Items.Add(xmlNode3.Attributes[PackedStringReader.ReadString(34409)].Value);
										}
										break;
									}
									finally
									{
										IDisposable disposable2 = enumerator3 as IDisposable;
										if (disposable2 != null)
										{
											disposable2.Dispose();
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
								disposable3.Dispose();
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
					disposable4.Dispose();
				}
			}
			ComboB43.SelectedIndex = PackedDataReader.ReadInt32(34476);
		}

		public void OnReloadClick(object sender, EventArgs e)
		{
			if (Button40.Text == PackedStringReader.ReadString(35709))
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selectionKey = ComposeSelection(PackedStringReader.ReadString(34180), ComboA39, ComboB39);
				string selectionValue = LookupSource(selectionKey);
				if (selectionValue == "")
				{
					return;
				}
				DialogResult dialogResult = MessageBox.Show(PackedStringReader.ReadString(41876), PackedStringReader.ReadString(36208), (MessageBoxButtons)PackedDataReader.ReadInt32(34480));
				if ((int)dialogResult == PackedDataReader.ReadInt32(34484))
				{
					return;
				}
				SendRequestAndDecode(settings.MachineId, HostKeyReader.Invoke(Sentinel81.Invoke(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""))));
				currentDocument = new PacketInfo(selectionKey, selectionValue.Trim(), selectionValue.Trim(), "");
				bindings = new List<DocumentBinder>();
				Button40.Visible = PackedDataReader.ReadInt32(34488) != 0;
				SearchCriteria criteria = new SearchCriteria(Sentinel99.Trim(pathTextBox.Text, PackedStringReader.ReadString(1390), ""), nameTextBox.Text);
				DocumentBinder binder = new DocumentBinder(currentDocument, this);
				bindings.Add(binder);
				binder.Apply(criteria);
				Button40.Visible = PackedDataReader.ReadInt32(34492) != 0;
				Button40.Text = PackedStringReader.ReadString(35720);
				StatusLabel.Text = PackedStringReader.ReadString(48669);
				cancelButton.Visible = PackedDataReader.ReadInt32(34496) != 0;
				return;
			}
			else
			{
				Button40.Visible = PackedDataReader.ReadInt32(34500) != 0;
				FlushEntries();
				Button40.Visible = PackedDataReader.ReadInt32(34504) != 0;
				Button40.Text = PackedStringReader.ReadString(35709);
				StatusLabel.Text = PackedStringReader.ReadString(48750);
				cancelButton.Visible = PackedDataReader.ReadInt32(34508) != 0;
			}
			if (sender == null)
			{
				StatusLabel.Text = PackedStringReader.ReadString(38285);
				MessageBox.Show(PackedStringReader.ReadString(38356));
				Process.Start(PackedStringReader.ReadString(34294));
			}
		}

		private void FillLayoutList(XmlNode parentNode)
		{
			IEnumerator enumerator = parentNode.ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode xmlNode = (XmlNode)enumerator.Current;
					ComboA39.Items.Add(xmlNode.Name);
				}
			}
			finally
			{
				IDisposable disposable = enumerator as IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
			ComboA39.SelectedIndex = PackedDataReader.ReadInt32(34512);
		}

		private void LoadTags(object sender, EventArgs e)
		{
			ComboB39.Items.Clear();
			XmlDocument xmlDocument = new XmlDocument { XmlResolver = null };
			xmlDocument.Load(StartUrlProvider.Invoke());
			IEnumerator enumerator = xmlDocument.ChildNodes[PackedDataReader.ReadInt32(34516)].ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode xmlNode = (XmlNode)enumerator.Current;
					if (xmlNode.Name == PackedStringReader.ReadString(34180))
					{
						IEnumerator enumerator2 = xmlNode.ChildNodes.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								XmlNode xmlNode2 = (XmlNode)enumerator2.Current;
								if (xmlNode2.Name == ComboA39.Text.ToLower())
								{
									IEnumerator enumerator3 = xmlNode2.ChildNodes.GetEnumerator();
									try
									{
										while (enumerator3.MoveNext())
										{
											XmlNode xmlNode3 = (XmlNode)enumerator3.Current;
											ComboB39.Items.Add(xmlNode3.Attributes[PackedStringReader.ReadString(34409)].Value);
										}
										break;
									}
									finally
									{
										IDisposable disposable2 = enumerator3 as IDisposable;
										if (disposable2 != null)
										{
											disposable2.Dispose();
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
								disposable3.Dispose();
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
					disposable4.Dispose();
				}
			}
			ComboB39.SelectedIndex = PackedDataReader.ReadInt32(34520);
		}
	}
}
