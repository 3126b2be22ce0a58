using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Example
{
    /// <summary>
    /// The scenes and prefabs of ../shared/SCENES.md, built in code in their plainest working form:
    /// each prefab is a RectTransform with its script, the script's fields filled with placeholders.
    /// </summary>
    public static class Scenes
    {
        /// <summary>The screen, the kept objects, the scenes in build order and the Resources prefabs.</summary>
        public static void Boot()
        {
            Engine.SetScreen(1280, 720, 320, RuntimePlatform.Android);
            Engine.AddScene("MenuScene", MenuScene);
            Engine.AddScene("PlayGame", PlayGame);
            Engine.AddScene("Scene01", Scene01);
            MenuPrefabs();
            LevelPrefabs();
            Engine.Build(() =>
            {
                GameObject sound = new GameObject("SoundManager") { tag = "SoundManager" };
                Placeholders.Add<soundManager>(sound);
                GameObject ads = new GameObject("Ads");
                ads.AddComponent<GoogleMobileAdsImplement>();
                ads.AddComponent<GoogleAnalyticsV4>();
                Object.DontDestroyOnLoad(ads);
                return ads;
            });
        }

        static void MenuScene()
        {
            new GameObject("Canvas").AddComponent<RectTransform>();
            new GameObject("MenuController").AddComponent<MenuController>();
            MainCamera();
        }

        static void Scene01()
        {
            new GameObject("Canvas").AddComponent<RectTransform>();
            new GameObject("MainMenuScene02").AddComponent<MainMenuScene02>();
        }

        static GameObject MainCamera()
        {
            GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            return camera;
        }

        static void Menu(string name, Action<GameObject> build)
        {
            Engine.Resource(name, go =>
            {
                go.AddComponent<RectTransform>();
                build(go);
            });
        }

        static void MenuPrefabs()
        {
            Menu("MainScrean", go => Placeholders.Add<MainScreenMenu>(go));
            Menu("MainMenu", go =>
            {
                MainMenuUI menu = Placeholders.Add<MainMenuUI>(go);
                menu.uppos.transform.localPosition = new Vector3(0, 100, 0);
                menu.downpos.transform.localPosition = new Vector3(0, -100, 0);
                go.AddComponent<openurl>();
                go.AddComponent<BtnClick>();
            });
            Menu("SettingMenu", go =>
            {
                Placeholders.Add<SettingMenu>(go);
                SoundCheck sound = go.AddComponent<SoundCheck>();
                sound.thisBtn = Placeholders.Make<Button>("SoundCheckBtn", go);
                Placeholders.Fill(sound);
                clickCheck click = go.AddComponent<clickCheck>();
                click.thisBtn = Placeholders.Make<Button>("clickCheckBtn", go);
                Placeholders.Fill(click);
            });
            Menu("ExitMenu", go => Placeholders.Add<ExitMenu>(go));
            Menu("MissionMenu", go =>
            {
                MissionMenu menu = Placeholders.Add<MissionMenu>(go, ("btns", 3));
                for (int i = 0; i < menu.btns.Length; i++)
                {
                    menu.btns[i].transform.parent = menu.Bg;
                    ((RectTransform)menu.btns[i].transform).anchoredPosition = new Vector2(300 * i, 0);
                }
                menu.Center.anchoredPosition = menu.Bg.anchoredPosition;
            });
            for (int m = 1; m <= 3; m++)
            {
                int mission = m;
                Menu("LevelMenu_" + mission, go =>
                {
                    LevelSelection menu = Placeholders.Add<LevelSelection>(go, ("levelBtn1", 11));
                    for (int i = 1; i < menu.levelBtn1.Length; i++)
                        Placeholders.Add<ButtonIndex>(menu.levelBtn1[i].gameObject).indexNo = 10 * (mission - 1) + i;
                });
            }
            Menu("LoadingScrean", go => { });
            Menu("StoreMenu", go => Placeholders.Add<StoreMenu>(go));
            Menu("Guns", go => Placeholders.Add<GunsPrefab>(go));
            Menu("GunsMenu", go =>
            {
                GunsManager guns = Placeholders.Add<GunsManager>(go, ("Btns", 6), ("img", 6), ("BtnImages", 6),
                    ("UpgradeBtns", 5), ("upgaradeImages", 5), ("MainSliders", 5), ("BackSliders", 5));
                foreach (Slider s in guns.MainSliders.Concat(guns.BackSliders))
                    s.maxValue = 100;
            });
            Menu("Armor", go =>
            {
                ArmorPrefab armor = Placeholders.Add<ArmorPrefab>(go, ("BGs", 4));
                OnTab(armor.BGs[1], armor.buyButtonbuler, armor.equipButtonbuler, armor.equipedButtonbuler, armor.arm1cost);
                OnTab(armor.BGs[2], armor.buyButtonSculer, armor.equipButtonSculer, armor.equipedButtonSculer, armor.arm2cost);
                OnTab(armor.BGs[3], armor.buyButtonparma, armor.equipButtonparma, armor.equipedButtonparma, armor.arm3cost);
            });
            Menu("GoldMenu", go => Placeholders.Add<GoldMenu>(go, ("BGs", 4)));
            Menu("health", go => Placeholders.Add<HealthMenu>(go, ("BGs", 4)));
            Menu("9mmMenu", go => Placeholders.Add<PistolMenu>(go));
            Menu("SniperMenu", go => Placeholders.Add<SniperMenu>(go));
            Menu("MiniGunMenu", go => Placeholders.Add<MiniGunMenu>(go));
            Menu("Ak47Menu", go => Placeholders.Add<Ak47Menu>(go));
            Menu("BazukaMenu", go => Placeholders.Add<BazukaMenu>(go));
            Menu("UpgradePistolMenu", go => Placeholders.Add<UpgradePistolMenu>(go, ("MainSlider", 5), ("BackSlider", 5)));
            Menu("UpgradeSniperMenu", go => Placeholders.Add<UpgradeSniperMenu>(go, ("MainSlider", 6), ("BackSlider", 6)));
            Menu("UpgradeMiniGunMenu", go => Placeholders.Add<UpgradeMiniGunMenu>(go, ("MainSlider", 5), ("BackSlider", 5)));
            Menu("UpgradeBazukaMenu", go => Placeholders.Add<UpgradeBazukaMenu>(go, ("MainSlider", 5), ("BackSlider", 5)));
            Menu("UpgradeAk47Menu", go =>
            {
                UpgradeAk47Menu menu = Placeholders.Add<UpgradeAk47Menu>(go, ("MainSlider", 6), ("BackSlider", 6));
                foreach (Slider s in menu.MainSlider.Concat(menu.BackSlider))
                    s.maxValue = 100;
            });
            Menu("BuyBulletsPistol", go => Placeholders.Add<BuyBulletsPistol>(go, ("PackImages", 8)));
            Menu("BuyBulletsSniper", go => Placeholders.Add<BuyBulletsSniper>(go, ("PackImages", 8)));
            Menu("BuyBulletsMiniGun", go => Placeholders.Add<BuyBulletsMiniGun>(go, ("PackImages", 8)));
            Menu("BuyBulletsAk47", go => Placeholders.Add<BuyBulletsAk47>(go, ("PackImages", 8)));
            Menu("BuyBulletsBazuka", go => Placeholders.Add<BuyBulletsBazuka>(go, ("PackImages", 8)));
            Menu("Scene01", go => Placeholders.Add<Scene02levelCompleted>(go));
        }

        /// <summary>Each armour's buttons and price sit on its own tab, so they show with it.</summary>
        static void OnTab(Component tab, params Component[] items)
        {
            foreach (Component item in items)
                item.transform.parent = tab.transform;
        }

        static void LevelPrefabs()
        {
        }

        static void PlayGame()
        {
        }
    }
}
