using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using SystemCenter.Client.Views;
using log4net;
using Bonjour;
using JsonFx.Json;
using log4net.Core;

namespace SystemCenter.Client
{
    internal class MainFormPresenter
    {
        private IMainFormView view;
        private bool viewCreated;
        private IInstanceManager instanceManager;

        public MainFormPresenter(IMainFormView view, IInstanceManager instanceManager)
        {
            this.view = view;

            this.instanceManager = instanceManager;
            instanceManager.NewService += instanceManager_NewService;
        }

        private void instanceManager_NewService(object sender, EventArgs e)
        {
            // Events raised before the view exists are dropped; ViewCreated catches up by calling
            // SetUrl itself.
            if (viewCreated)
                SetUrl();
        }

        internal void ViewCreated()
        {
            viewCreated = true;
            SetUrl();
        }

        private void SetUrl()
        {
            if (instanceManager.Services.Count == 1)
            {
                view.SetBrowserUrl(instanceManager.Services[0].Url);
                return;
            }
            if (instanceManager.Services.Count > 1)
            {
                view.SetBrowserUrl(new Uri("om://selectinstance"));
                return;
            }

            view.SetBrowserUrl(new Uri("om://scnotfound"));
        }
    }
}
