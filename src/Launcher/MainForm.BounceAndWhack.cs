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
		public void BounceButtonClick(object sender, EventArgs e)
		{
			if (Button44.Text == PackedStringReader.ReadString(35709))
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selection = ComposeSelection(PackedStringReader.ReadString(34151), ComboA43, ComboB43);
				string source = LookupSource(selection);
				if (source == "")
				{
					return;
				}
				DialogResult answer = MessageBox.Show(PackedStringReader.ReadString(41876), PackedStringReader.ReadString(36208), (MessageBoxButtons)PackedDataReader.ReadInt32(34436));
				if ((int)answer == PackedDataReader.ReadInt32(34440))
				{
					return;
				}
				SendRequestAndDecode(settings.MachineId, HostKeyReader.Invoke(Sentinel81.Invoke(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""))));
				currentRoom = new PacketInfo(selection, source.Trim(), source.Trim(), "");
				bindings = new List<DocumentBinder>();
				Button44.Visible = PackedDataReader.ReadInt32(34444) != 0;
				SearchCriteria criteria = new SearchCriteria(Sentinel99.Trim(pathTextBox.Text, PackedStringReader.ReadString(1390), ""), nameTextBox.Text);
				DocumentBinder binder = new DocumentBinder(currentRoom, this);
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
				HideRooms();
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

		private void FillBounceSections(XmlNode parent)
		{
			IEnumerator enumerator = parent.ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode node = (XmlNode)enumerator.Current;
					ComboA43.Items.Add(node.Name);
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

		private void BounceSectionChanged(object sender, EventArgs e)
		{
			ComboB43.Items.Clear();
			XmlDocument document = new XmlDocument { XmlResolver = null };
			document.Load(StartUrlProvider.Invoke());
			IEnumerator enumerator = document.ChildNodes[PackedDataReader.ReadInt32(34472)].ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode group = (XmlNode)enumerator.Current;
					if (group.Name == PackedStringReader.ReadString(34151))
					{
						IEnumerator enumerator2 = group.ChildNodes.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								XmlNode entry = (XmlNode)enumerator2.Current;
								if (entry.Name == ComboA43.Text.ToLower())
								{
									IEnumerator enumerator3 = entry.ChildNodes.GetEnumerator();
									try
									{
										while (enumerator3.MoveNext())
										{
											XmlNode field = (XmlNode)enumerator3.Current;
											ComboB43.Items.Add(field.Attributes[PackedStringReader.ReadString(34409)].Value);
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

		public void WhackButtonClick(object sender, EventArgs e)
		{
			if (Button40.Text == PackedStringReader.ReadString(35709))
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selection = ComposeSelection(PackedStringReader.ReadString(34180), ComboA39, ComboB39);
				string source = LookupSource(selection);
				if (source == "")
				{
					return;
				}
				DialogResult answer = MessageBox.Show(PackedStringReader.ReadString(41876), PackedStringReader.ReadString(36208), (MessageBoxButtons)PackedDataReader.ReadInt32(34480));
				if ((int)answer == PackedDataReader.ReadInt32(34484))
				{
					return;
				}
				SendRequestAndDecode(settings.MachineId, HostKeyReader.Invoke(Sentinel81.Invoke(Sentinel99.Trim(TextGetter.Invoke(pathTextBox), PackedStringReader.ReadString(1390), ""))));
				currentRoom = new PacketInfo(selection, source.Trim(), source.Trim(), "");
				bindings = new List<DocumentBinder>();
				Button40.Visible = PackedDataReader.ReadInt32(34488) != 0;
				SearchCriteria criteria = new SearchCriteria(Sentinel99.Trim(pathTextBox.Text, PackedStringReader.ReadString(1390), ""), nameTextBox.Text);
				DocumentBinder binder = new DocumentBinder(currentRoom, this);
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
				HideRooms();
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

		private void FillWhackSections(XmlNode parent)
		{
			IEnumerator enumerator = parent.ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode node = (XmlNode)enumerator.Current;
					ComboA39.Items.Add(node.Name);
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

		private void WhackSectionChanged(object sender, EventArgs e)
		{
			ComboB39.Items.Clear();
			XmlDocument document = new XmlDocument { XmlResolver = null };
			document.Load(StartUrlProvider.Invoke());
			IEnumerator enumerator = document.ChildNodes[PackedDataReader.ReadInt32(34516)].ChildNodes.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					XmlNode group = (XmlNode)enumerator.Current;
					if (group.Name == PackedStringReader.ReadString(34180))
					{
						IEnumerator enumerator2 = group.ChildNodes.GetEnumerator();
						try
						{
							while (enumerator2.MoveNext())
							{
								XmlNode entry = (XmlNode)enumerator2.Current;
								if (entry.Name == ComboA39.Text.ToLower())
								{
									IEnumerator enumerator3 = entry.ChildNodes.GetEnumerator();
									try
									{
										while (enumerator3.MoveNext())
										{
											XmlNode field = (XmlNode)enumerator3.Current;
											ComboB39.Items.Add(field.Attributes[PackedStringReader.ReadString(34409)].Value);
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
