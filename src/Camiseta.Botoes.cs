/*
 * Localizes this jersey page and turns the name and number the user typed into a saved or shared
 * screenshot. TraduzTela sets the button captions and the defaultname and sucessMessage strings
 * that are used later. The Save and Share handlers first call PreparaPrint, which swaps the
 * editable entries for the jersey chosen by ano into read-only labels and hides the ad and
 * buttons. They then capture the screen. Share ends with ResetaTela, but Save only brings the
 * buttons and ad back.
 */
using System;
using System.IO;
using System.Threading;
using MarcTron.Plugin;
using Plugin.Screenshot;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace BarcaWPP
{
	public partial class Camiseta : ContentPage
	{
		/// <summary>
		/// Takes the first two letters of the culture name in upper case, so "en-US" gives "EN" and
		/// "es-AR" gives "ES". Any other culture falls through to the Portuguese texts.
		/// </summary>
		private void TraduzTela()
        {
			idioma = Thread.CurrentThread.CurrentCulture.ToString().ToUpper().Substring(0, 2);

			if (idioma == "EN")
            {
				Btn_Save.Text = "Save";
				Btn_Share.Text = "Share";
				Btn_Voltar.Text = "Back";
				defaultname = "PUT YOUR NAME HERE";
				sucessMessage = "Wallpaper saved to gallery successfully.";
            }
			else
            {
				if (idioma == "ES")
				{
					Btn_Save.Text = "Guardar";
					Btn_Share.Text = "Compartir";
					Btn_Voltar.Text = "Volver";
					defaultname = "INTRODUZCA SU NOMBRE AQUI";
					sucessMessage = "Fondo de pantalla guardado en la galería con éxito.";
				}
				else
				{
					Btn_Save.Text = "Salvar";
					Btn_Share.Text = "Compartilhar";
					Btn_Voltar.Text = "Voltar";
					defaultname = "DIGITE SEU NOME AQUI";
					sucessMessage = "Fundo de tela salvo na galeria com sucesso.";
				}
			}
		}


		/// <summary>
		/// Each listed value of ano selects one Entry/Label pair: 2023 uses the unsuffixed
		/// controls, and the other years use suffixes 1 to 9. For that pair the entries are hidden
		/// and the labels show the same text, so the capture shows plain text instead of input
		/// boxes. If ano matches no case, no controls are swapped, but the chrome is still hidden
		/// below.
		/// </summary>
		private void PreparaPrint()
        {
			//Preparo a impressão
			switch (ano)
			{
				case 2024:
					Entry_nro9.IsVisible = false;
					Entry_name9.IsVisible = false;
					Label_name9.IsVisible = true;
					Label_nro9.IsVisible = true;
					Label_name9.Text = Entry_name9.Text;
					Label_nro9.Text = Entry_nro9.Text;
					break;
				case 2023:
					Entry_nro.IsVisible = false;
					Entry_name.IsVisible = false;
					Label_name.IsVisible = true;
					Label_nro.IsVisible = true;
					Label_name.Text = Entry_name.Text;
					Label_nro.Text = Entry_nro.Text;
					break;
				case 2022:
					Entry_nro1.IsVisible = false;
					Entry_name1.IsVisible = false;
					Label_name1.IsVisible = true;
					Label_nro1.IsVisible = true;
					Label_name1.Text = Entry_name1.Text;
					Label_nro1.Text = Entry_nro1.Text;
					break;
				case 2021:
					Entry_nro2.IsVisible = false;
					Entry_name2.IsVisible = false;
					Label_name2.IsVisible = true;
					Label_nro2.IsVisible = true;
					Label_name2.Text = Entry_name2.Text;
					Label_nro2.Text = Entry_nro2.Text;
					break;
				case 2020:
					Entry_nro3.IsVisible = false;
					Entry_name3.IsVisible = false;
					Label_name3.IsVisible = true;
					Label_nro3.IsVisible = true;
					Label_name3.Text = Entry_name3.Text;
					Label_nro3.Text = Entry_nro3.Text;
					break;
				case 2018:
					Entry_nro4.IsVisible = false;
					Entry_name4.IsVisible = false;
					Label_name4.IsVisible = true;
					Label_nro4.IsVisible = true;
					Label_name4.Text = Entry_name4.Text;
					Label_nro4.Text = Entry_nro4.Text;
					break;
				case 2012:
					Entry_nro5.IsVisible = false;
					Entry_name5.IsVisible = false;
					Label_name5.IsVisible = true;
					Label_nro5.IsVisible = true;
					Label_name5.Text = Entry_name5.Text;
					Label_nro5.Text = Entry_nro5.Text;
					break;
				case 2010:
					Entry_nro6.IsVisible = false;
					Entry_name6.IsVisible = false;
					Label_name6.IsVisible = true;
					Label_nro6.IsVisible = true;
					Label_name6.Text = Entry_name6.Text;
					Label_nro6.Text = Entry_nro6.Text;
					break;
				case 2007:
					Entry_nro7.IsVisible = false;
					Entry_name7.IsVisible = false;
					Label_name7.IsVisible = true;
					Label_nro7.IsVisible = true;
					Label_name7.Text = Entry_name7.Text;
					Label_nro7.Text = Entry_nro7.Text;
					break;
				case 1992:
					Entry_nro8.IsVisible = false;
					Entry_name8.IsVisible = false;
					Label_name8.IsVisible = true;
					Label_nro8.IsVisible = true;
					Label_name8.Text = Entry_name8.Text;
					Label_nro8.Text = Entry_nro8.Text;
					break;
			}

			// Hides the ad and all three buttons so they do not appear in the captured image.
			admob.IsVisible = false;
			Btn_Save.IsVisible = false;
			Btn_Share.IsVisible = false;
			Btn_Voltar.IsVisible = false;
		}

		/// <summary>
		/// Shows the entries of the selected year again and hides the labels. It does not restore
		/// what the user typed: it fills in defaultname and "10". defaultname must already have
		/// been set by TraduzTela.
		/// </summary>
		private void ResetaTela()
        {
			//Reseta Tela
			switch (ano)
			{
				case 2024:
					Entry_nro9.IsVisible = true;
					Entry_name9.IsVisible = true;
					Label_name9.IsVisible = false;
					Label_nro9.IsVisible = false;
					Entry_name9.Text = defaultname;
					Entry_nro9.Text = "10";
					break;
				case 2023:
					Entry_nro.IsVisible = true;
					Entry_name.IsVisible = true;
					Label_name.IsVisible = false;
					Label_nro.IsVisible = false;
					Entry_name.Text = defaultname;
					Entry_nro.Text = "10";
					break;
				case 2022:
					Entry_nro1.IsVisible = true;
					Entry_name1.IsVisible = true;
					Label_name1.IsVisible = false;
					Label_nro1.IsVisible = false;
					Entry_name1.Text = defaultname;
					Entry_nro1.Text = "10";
					break;
				case 2021:
					Entry_nro2.IsVisible = true;
					Entry_name2.IsVisible = true;
					Label_name2.IsVisible = false;
					Label_nro2.IsVisible = false;
					Entry_name2.Text = defaultname;
					Entry_nro2.Text = "10";
					break;
				case 2020:
					Entry_nro3.IsVisible = true;
					Entry_name3.IsVisible = true;
					Label_name3.IsVisible = false;
					Label_nro3.IsVisible = false;
					Entry_name3.Text = defaultname;
					Entry_nro3.Text = "10";
					break;
				case 2018:
					Entry_nro4.IsVisible = true;
					Entry_name4.IsVisible = true;
					Label_name4.IsVisible = false;
					Label_nro4.IsVisible = false;
					Entry_name4.Text = defaultname;
					Entry_nro4.Text = "10";
					break;
				case 2012:
					Entry_nro5.IsVisible = true;
					Entry_name5.IsVisible = true;
					Label_name5.IsVisible = false;
					Label_nro5.IsVisible = false;
					Entry_name5.Text = defaultname;
					Entry_nro5.Text = "10";
					break;
				case 2010:
					Entry_nro6.IsVisible = true;
					Entry_name6.IsVisible = true;
					Label_name6.IsVisible = false;
					Label_nro6.IsVisible = false;
					Entry_name6.Text = defaultname;
					Entry_nro6.Text = "10";
					break;
				case 2007:
					Entry_nro7.IsVisible = true;
					Entry_name7.IsVisible = true;
					Label_name7.IsVisible = false;
					Label_nro7.IsVisible = false;
					Entry_name7.Text = defaultname;
					Entry_nro7.Text = "10";
					break;
				case 1992:
					Entry_nro8.IsVisible = true;
					Entry_name8.IsVisible = true;
					Label_name8.IsVisible = false;
					Label_nro8.IsVisible = false;
					Entry_name8.Text = defaultname;
					Entry_nro8.Text = "10";
					break;
			}
			
			admob.IsVisible = true;
			Btn_Save.IsVisible = true;
			// Share stays hidden after a reset. Btn_Save_Clicked shows it only after a save
			// succeeds.
			Btn_Share.IsVisible = false;
			Btn_Voltar.IsVisible = true;
		}

        /// <summary>
        /// Calls PreparaPrint before anything else, even when no IImageService is registered. In
        /// that case nothing is captured and ResetaTela undoes the preparation straight away.
        /// </summary>
        private async void Btn_Share_Clicked(object sender, EventArgs e)
		{
			PreparaPrint();

			IImageService imageService = DependencyService.Get<IImageService>();

			if (imageService != null)
			{
				try
				{
					// Captura a tela e salva temporariamente para compartilhar
					byte[] screenshotBytes = await imageService.CaptureScreenshotAsync();

					// Salva temporariamente o arquivo
					string tempFilePath = Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
						"temp_image.jpg"
    				);

					// The temp file always has the same name, so each share overwrites the
					// previous image.
					File.WriteAllBytes(tempFilePath, screenshotBytes);

					// Compartilha o arquivo
					await imageService.ShareImage(tempFilePath, "image/jpeg");

					// The interstitial ad is shown only after the share call returns, and before
					// the temp file is deleted.
					CrossMTAdmob.Current.ShowInterstitial();

					// Limpa o arquivo temporário após o compartilhamento
					File.Delete(tempFilePath);
				}
				catch
				{
					// On any exception the user is alerted and the main page is replaced with a
					// new Menu for the same year.
					await DisplayAlert("Error", "Ih Rapaz... something went wrong, restart your device and try again", "OK");
					Xamarin.Forms.Application.Current.MainPage = new Menu(ano);
				}
			}

			// Runs after success, after the catch block, and when the service is missing.
			ResetaTela();
		}

		/// <summary>
		/// Storage permission is requested first. If it is denied or no image service exists, the
		/// handler does nothing: it calls no PreparaPrint and shows no message.
		/// </summary>
		private async void Btn_Save_Clicked(object sender, EventArgs e)
		{
			IImageService imageService = DependencyService.Get<IImageService>();
			var permissionService = DependencyService.Get<IPermissionService>();
			bool hasPermission = await permissionService.RequestStoragePermissions();
			// The device's major OS version decides which capture path runs below.
			var builtMajor = DeviceInfo.Version.Major;

			if (hasPermission && imageService != null)
			{
				try
				{

					// Below version 10 the screenshot bytes come from IImageService and are saved
					// under a UTC timestamp name. The timestamp has millisecond precision, so
					// repeated saves get distinct files.
					if (builtMajor < 10)
					{
						PreparaPrint();

						// Captura a tela como imagem
						byte[] screenshotBytes = await imageService.CaptureScreenshotAsync();

						// Nome do arquivo para salvar na galeria
						string fileName = "barca_wpp" + DateTime.UtcNow.ToString("yyyyMMdd_HHmmssfff") + ".jpg";
						await imageService.SaveImageToGallery(screenshotBytes, fileName);
					}
                    else
                    {
						PreparaPrint();
						// From version 10 on, the screenshot plugin captures and saves in a single
						// call.
						await CrossScreenshot.Current.CaptureAndSaveAsync();
					}

					// The gallery refresh runs after either capture path.
					await imageService.AtualizaGaleria();

					// ResetaTela is not called here, so the labels keep showing the captured name
					// and number. Share becomes available for that same image.
					Btn_Share.IsVisible = true;
					Btn_Voltar.IsVisible = true;
					admob.IsVisible = true;

					await DisplayAlert("Barcelona", sucessMessage, "OK");
					CrossMTAdmob.Current.ShowInterstitial();
				}
				catch
				{
					// Any failure in the capture, save or refresh sends the user back to the Menu
					// for the current year.
					await DisplayAlert("Error", "something went wrong here, restart your device and try again", "OK");
					Xamarin.Forms.Application.Current.MainPage = new Menu(ano);
				}
			}
		}

		/// <summary>
		/// Leaves this page by replacing the main page with a Menu for the same year.
		/// </summary>
		private void Btn_Voltar_Clicked(object sender, EventArgs e)
		{
			Xamarin.Forms.Application.Current.MainPage = new Menu(ano);
		}
	}
}
