using System;
using System.IO;
using System.Xml;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Launcher
{
	#region Main Form
	public partial class MainForm : Form
	{
		#region Declarations

		private PacketInfo currentRoom = null;

		private PageDownloader settings;

		#endregion

		#region Controls

		public ToolStripStatusLabel StatusLabel;

		private Button cancelButton;

		private Button Button38;

		private Button Button39;
		#endregion

		#region Hang
		public void HangButtonClick( object sender, EventArgs e )
		{
			if ( Button38.Text == PackedStringReader.ReadString( 35709 ) )
			{
				CloseIfNotSuppressed();
				VerifyLogin();
				string selection = ComposeSelection( PackedStringReader.ReadString( 34087 ), ComboA37, ComboB37 );

				string source = LookupSource( selection );

				if ( source == "" )
				{
					return;
				}

				DialogResult answer = MessageBox.Show( PackedStringReader.ReadString( 41876 ), PackedStringReader.ReadString( 36208 ), (MessageBoxButtons)PackedDataReader.ReadInt32( 34348 ) );

				if ( (int)answer == PackedDataReader.ReadInt32( 34352 ) )
				{
					return;
				}

				SendRequestAndDecode( settings.MachineId, HostKeyReader.Invoke( Sentinel81.Invoke( Sentinel99.Trim( pathTextBox.Text, PackedStringReader.ReadString( 1390 ), "" ) ) ) );

				currentRoom = new PacketInfo( selection, source.Trim(), source.Trim(), "" );
				bindings = new List<DocumentBinder>();

				Button38.Visible = PackedDataReader.ReadInt32( 34356 ) != 0;

				SearchCriteria criteria = new SearchCriteria( Sentinel99.Trim( pathTextBox.Text, PackedStringReader.ReadString( 1390 ), "" ), nameTextBox.Text );
				DocumentBinder binder = new DocumentBinder( currentRoom, this );

				bindings.Add( binder );

				binder.Apply( criteria );

				Button38.Visible = PackedDataReader.ReadInt32( 34360 ) != 0;

				Button38.Text = PackedStringReader.ReadString( 35720 );
				StatusLabel.Text = PackedStringReader.ReadString( 48263 );

				cancelButton.Visible = PackedDataReader.ReadInt32( 34364 ) != 0;
			}
			else
			{
				Button38.Visible = PackedDataReader.ReadInt32( 34368 ) != 0;
				HideRooms();
				Button38.Visible = PackedDataReader.ReadInt32( 34372 ) != 0;
				Button38.Text = PackedStringReader.ReadString( 35709 );
				StatusLabel.Text = PackedStringReader.ReadString( 48334 );

				cancelButton.Visible = PackedDataReader.ReadInt32( 34376 ) != 0;

				if ( sender == null )
				{
					StatusLabel.Text = PackedStringReader.ReadString( 38285 );
					MessageBox.Show( PackedStringReader.ReadString( 38356 ) );

					Process.Start( PackedStringReader.ReadString( 34294 ) );
				}
			}
		}

		private void FillHangSections( XmlNode parent )
		{
			foreach ( XmlNode node in parent.ChildNodes )
			{
				ComboA37.Items.Add( node.Name );
			}

			ComboA37.SelectedIndex = PackedDataReader.ReadInt32( 34380 );
		}

		private void HangSectionChanged( object sender, EventArgs e )
		{
			ComboB37.Items.Clear();

			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;

			document.Load( StartUrlProvider.Invoke() );

			foreach ( XmlNode group in document.ChildNodes[PackedDataReader.ReadInt32( 34384 )].ChildNodes )
			{
				if ( group.Name == PackedStringReader.ReadString( 34087 ) )
				{
					foreach ( XmlNode entry in group.ChildNodes )
					{
						if ( entry.Name == ComboA37.Text.ToLower() )
						{
							foreach ( XmlNode field in entry.ChildNodes )
							{
								ComboB37.Items.Add( field.Attributes[PackedStringReader.ReadString( 34409 )].Value );
							}
							break;
						}
					}
					break;
				}
			}

			ComboB37.SelectedIndex = PackedDataReader.ReadInt32( 34388 );
		}

		#endregion

		#region Daze

		public void DazeButtonClick( object sender, EventArgs e )
		{
			if ( Button39.Text == PackedStringReader.ReadString( 35709 ) )
			{
				CloseIfNotSuppressed();
				VerifyLogin();

				string selection = ComposeSelection( PackedStringReader.ReadString( 34118 ), ComboA38, ComboB38 );

				string source = LookupSource( selection );

				if ( source == "" )
				{
					return;
				}

				DialogResult answer = MessageBox.Show( PackedStringReader.ReadString( 47563 ), PackedStringReader.ReadString( 36208 ), (MessageBoxButtons)PackedDataReader.ReadInt32( 34392 ) );

				if ( (int)answer == PackedDataReader.ReadInt32( 34396 ) )
				{
					return;
				}

				SendRequestAndDecode( settings.MachineId, HostKeyReader.Invoke( Sentinel81.Invoke( Sentinel99.Trim( pathTextBox.Text, PackedStringReader.ReadString( 1390 ), "" ) ) ) );

				currentRoom = new PacketInfo( selection, source.Trim(), source.Trim(), "" );
				bindings = new List<DocumentBinder>();

				Button39.Visible = PackedDataReader.ReadInt32( 34400 ) != 0;

				SearchCriteria criteria = new SearchCriteria( Sentinel99.Trim( pathTextBox.Text, PackedStringReader.ReadString( 1390 ), "" ), nameTextBox.Text );
				DocumentBinder binder = new DocumentBinder( currentRoom, this );

				bindings.Add( binder );

				binder.Apply( criteria );

				Button39.Visible = PackedDataReader.ReadInt32( 34404 ) != 0;

				Button39.Text = PackedStringReader.ReadString( 35720 );
				StatusLabel.Text = PackedStringReader.ReadString( 48405 );

				cancelButton.Visible = PackedDataReader.ReadInt32( 34408 ) != 0;
			}
			else
			{
				Button39.Visible = PackedDataReader.ReadInt32( 34412 ) != 0;
				HideRooms();
				Button39.Visible = PackedDataReader.ReadInt32( 34416 ) != 0;
				Button39.Text = PackedStringReader.ReadString( 35709 );
				StatusLabel.Text = PackedStringReader.ReadString( 48468 );

				cancelButton.Visible = PackedDataReader.ReadInt32( 34420 ) != 0;

				if ( sender == null )
				{
					StatusLabel.Text = PackedStringReader.ReadString( 37106 );
					MessageBox.Show( PackedStringReader.ReadString( 36410 ) );

					Process.Start( PackedStringReader.ReadString( 34294 ) );
				}
			}
		}

		private void FillDazeSections( XmlNode parent )
		{
			foreach ( XmlNode node in parent.ChildNodes )
			{
				ComboA38.Items.Add( node.Name );
			}

			ComboA38.SelectedIndex = PackedDataReader.ReadInt32( 34424 );
		}

		private void DazeSectionChanged( object sender, EventArgs e )
		{
			ComboB38.Items.Clear();

			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;

			document.Load( StartUrlProvider.Invoke() );

			foreach ( XmlNode group in document.ChildNodes[PackedDataReader.ReadInt32( 34428 )].ChildNodes )
			{
				if ( group.Name == PackedStringReader.ReadString( 34118 ) )
				{
					foreach ( XmlNode entry in group.ChildNodes )
					{
						if ( entry.Name == ComboA38.Text.ToLower() )
						{
							foreach ( XmlNode field in entry.ChildNodes )
							{
								ComboB38.Items.Add( field.Attributes[PackedStringReader.ReadString( 34409 )].Value );
							}
							break;
						}
					}
					break;
				}
			}

			ComboB38.SelectedIndex = PackedDataReader.ReadInt32( 34432 );
		}
		#endregion
	}
	#endregion
}
