/*
 * Keeps a name-keyed registry of Item objects behind a lazily created singleton component that
 * persists across scenes. The dictionary is static, so every instance shares one registry.
 */
using UnityEngine;
using System.Collections.Generic;
using BepInEx;

namespace VALKYRIEREDUX
{
    public class MyModItems : MonoBehaviour

    {
        static Dictionary<string, Item> items = new Dictionary<string, Item>();

        static MyModItems instance { get; set; }

        // Singleton to get my instance
        public static MyModItems GetInstance()

        {
            if (instance == null)

            {
                GameObject obj = new GameObject("MyModItems");
                instance = obj.AddComponent<MyModItems>();
                DontDestroyOnLoad(instance);
            }
            return instance;
        }


        public void AddItem(Item item)

        {
            // Dictionary.Add throws when the name is already present, so each name can be
            // registered only once.
            items.Add(item.name, item);
        }
        public Item GetItem(string name)

        {
            // An unknown name returns this fallback, with a null name and kind Other, instead of
            // null.
            Item item = new Item() { name = null, Kind = Item.kind.Other };
            if (items.TryGetValue(name, out Item found)) item = found;
            return (item);
        }
    }
    
}
