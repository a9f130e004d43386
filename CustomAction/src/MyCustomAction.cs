/*
 * On uninstall, runs the base uninstall and then deletes the product's folder under the roaming
 * application data of the account running it, clearing file attributes so read-only files can be
 * removed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace CustomAction
{
	[RunInstaller( true )]
	public class MyCustomAction : System.Configuration.Install.Installer
	{
		const string COMPANY_NAME = "Northwind Works";
		const string PRODUCT_NAME = "WedgeShots";

		public override void Uninstall( System.Collections.IDictionary savedState )
		{
            base.Uninstall( savedState );
			
			var targetDirectoryPath = Path.Combine( Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ), COMPANY_NAME, PRODUCT_NAME );
			DeleteDirectory( targetDirectoryPath );
		}

		// 指定したフォルダ以下を削除する。
		private void DeleteDirectory( string targetDirectoryPath )
		{
			if( !System.IO.Directory.Exists( targetDirectoryPath ) )
			{
				//削除するフォルダが存在しなければ終了
				return;
			}

			//フォルダ直下のすべてのファイルの属性を解除して削除
			foreach( string filepath in System.IO.Directory.GetFiles( targetDirectoryPath ) )
			{
				// Setting Normal clears the read-only flag, which would otherwise make File.Delete
				// throw.
				System.IO.File.SetAttributes( filepath, System.IO.FileAttributes.Normal );
				System.IO.File.Delete( filepath );
			}

			//フォルダ以下のすべてのフォルダを再帰的に削除
			foreach( string directory in System.IO.Directory.GetDirectories( targetDirectoryPath ) )
			{
				DeleteDirectory( directory );
			}

			//フォルダを削除。
			System.IO.Directory.Delete( targetDirectoryPath, false );
		}
	}
}
