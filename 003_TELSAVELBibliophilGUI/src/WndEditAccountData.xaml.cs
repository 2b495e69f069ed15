using System.Windows;
using System.Windows.Controls;
using TELSAVEL.Bibliophil.Data;

namespace TELSAVEL.Bibliophil.GUI
{
  /// <summary>
  /// Interaktionslogik für WndEditAccountData.xaml
  /// </summary>
  public partial class WndEditAccountData : Window
  {
    private UserController mUserController = null;

    public WndEditAccountData()
    {
      InitializeComponent();
    }

    public WndEditAccountData(UserController controller)
      : this()
    {
      mUserController = controller;
      // CurrentUser decides the mode: null adds a new account, otherwise the existing one is
      // edited. The controller must not be null.
      if (mUserController.CurrentUser != null)
      {  // ein vorhandenes Konto bearbeiten
      }
      else
      {  // ein neues Konto hinzufügen
      }
    }
  }
}
