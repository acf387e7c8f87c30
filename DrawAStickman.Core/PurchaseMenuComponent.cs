/*
 * A UI element component that moves elements of type buyscreen between loading, loaded, hiding and
 * closed states in response to messages on the purchasemenu channel. It also hides the
 * purchasestore element when the PurchaseService reports no store support. The constructor
 * subscribes to that channel and fetches the service from the game services, and Dispose
 * unsubscribes. Ordinary state messages switch to the element state whose name matches the
 * message.
 */
using System;
using System.Linq;
using DrawAStickman.Core;
using DrawAStickman.Core.Json;
using Java.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

namespace DrawAStickman.Core
{
    public class PurchaseMenuComponent : ElementComponent
    {
        public const string PurchaseStore = "purchasestore";
        public const string PurchaseMenu = "purchasemenu";
        public const string BuyScreen = "buyscreen";
        
        private readonly PurchaseService _purchaseService;

        public PurchaseMenuComponent(Game game)
            : base(game)
        {   
            Messenger.Subscribe<GlobalMessage>(PurchaseMenu, OnPurchaseMenuMessage);
            _purchaseService = game.Services.GetService<PurchaseService>();
        }

        protected override void LoadContent()
        {
            base.LoadContent();
            
            // Element.Name is read here before the null check below. Hiding the store happens at
            // load time, so support is checked once per load.
            if (Element.Name == PurchaseStore && !_purchaseService.Supported)
            {
                SetState("hidden");
            }
            
            // Applies a state held in _newState, but only if it differs from the current state.
            if (_newState != null && Element != null && this.CurrentState != _newState)
            {
                ApplyNewState();
            }
        }

        protected override void ApplyNewState()
        {
            base.ApplyNewState();

            if (Element != null && Element.Type == BuyScreen)
            {
                // Runs after every state change, so the buy screen keeps the largest possible
                // DepthPoint whatever its new state sets.
                DepthPoint = float.MaxValue;
            }
        }

        
        
        /// <summary>
        /// Every instance receives each message, but only elements whose Type is buyscreen react. A
        /// purchase failure is handled exactly like hidebuyscreen, and purchaseRetrieved moves the
        /// screen from loading to loaded.
        /// </summary>
        private void OnPurchaseMenuMessage(GlobalMessage message)
        {
            switch (message.Event.Name)
            {
                case "showbuyscreen":
                    if (Element.Type == BuyScreen)
                    {
                        SetState("buyscreenloading");
                    }
                    break;

                case "hidebuyscreen":
                case "purchasefail":
                    if (Element.Type == BuyScreen)
                    {
                        SetState("hidebuyloading");
                    }
                    break;
                
                case "closebuyscreen":
                    if (Element.Type == BuyScreen)
                    {
                        SetState("closebuyscreen");
                    }
                    break;
                    
                case "purchaseRetrieved":
                    if (Element.Type == BuyScreen)
                    {
                        ShowBuyScreen();
                    }
                    break;
                    
            }
        
        }

        public void ShowBuyScreen()
        {
            SetState("buyscreenloaded");
        }
        
        protected override void OnStateMessage(GlobalMessage message)
        {
            string messageName = message.Event.Name;

            if (Element != null)
            {
                // For hidecolormenu, only the element named buyscreen reacts, and only while the
                // buy screen is visible. Every other element ignores that message, because it
                // never reaches the state lookup below.
                if (messageName == "hidecolormenu")
                {
                    if (GameDataManager.BuyScreenVisible)
                    {
                        if (Element.Name == BuyScreen)
                        {
                            SetState("hidebuyloading");
                            return;
                        }
                    }
                }
                else
                {
                    // A message whose name matches no state gives null and is ignored. Re-sending
                    // the current state's name causes no reset.
                    var state = Element.States.FirstOrDefault(s => s.Name == messageName);

                    if (state != null && state != CurrentState)
                    {
                        SetState(state);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unsubscribing stops messages from reaching a disposed component.
            Messenger.Unsubscribe<GlobalMessage>(PurchaseMenu, OnPurchaseMenuMessage);
        }
    }
}
