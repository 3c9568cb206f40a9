/*
 * List helpers that pair FairyGUI list items with pooled behaviours. AddItembyUrl keeps a static
 * component-to-behaviour map shared by all lists, so an item component coming back from the list
 * pool gets its earlier behaviour re-initialised, and GetListItemByGComponent reads the same map.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UniRx;

namespace QFramework
{
    public static class GListExtension
    {
        static Dictionary<GComponent, FGUIBehaviour> dictionary;

        public static T AddItem<T>(this GList self, IUIData uIData=null) where T : FGUIBehaviour, new()
        {
            var com = self.AddItemFromPool().asCom;
            T Item = FGUIBehaviour.Allocate<T>(com);
            Item.Init(uIData);
            return Item;
        }
        /// <summary>
        /// 根据结构路径增加子组件 注意一定要在调用GRoot之前初始化这个结构
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="uIData"></param>
        /// <returns></returns>
        public static T AddItembyUrl<T>(this GList self, IUIData uIData=null) where T : FGUIBehaviour, new()
        {
            // T must expose a public static Url property; GetProperty returns null otherwise and
            // this line throws.
            string url = typeof(T).GetProperty("Url").GetValue(null, null).ToString();
            if (dictionary == null)
            {
                dictionary = new Dictionary<GComponent, FGUIBehaviour>();
            }

            var com = self.AddItemFromPool(url).asCom;
            if (dictionary.ContainsKey(com))
            {
                dictionary[com].Init(uIData);
                // The cast throws InvalidCastException if the cached behaviour for this component
                // is of another type.
                return (T)dictionary[com];
            }
            else
            {
                T Item = FGUIBehaviour.Allocate<T>(com);
                Item.Init(uIData);
                // The map entry goes when the behaviour's closed callbacks fire, at the end of its
                // Dispose.
                Item.OnClosed(()=>
                {
                    dictionary.Remove(com);
                });
                dictionary.Add(com, Item);
                return Item;
            }
        }

        public static T GetListItemByGComponent<T>(this GComponent self) where T : FGUIBehaviour, new()
        {
            if (dictionary == null)
            {
                dictionary = new Dictionary<GComponent, FGUIBehaviour>();
            }

            if (dictionary.ContainsKey(self))
            {
                return (T)dictionary[self];
            }
            else
            {
                return null;
            }
        }
        
        public static void SetItemRenderer<T>(this GList self,Action<int,T> action,int maxCount) where T : FGUIBehaviour, new()
        {
           
            // Each render call allocates a behaviour from T's pool, setting its cap to maxCount,
            // and does not use the map.
            self.itemRenderer = (index, com) =>
            {
                T Item = FGUIBehaviour.Allocate<T>(com.asCom, maxCount);
                action(index, Item);
            };
        }
    }
}
