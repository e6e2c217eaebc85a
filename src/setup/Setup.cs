using component;
using framework.gui;
using framwork.cc;
using managers;
using managers.data;
using uihandler;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace setup
{
    /// <summary>
    /// System settings kept by MySaveProxy: music and sound volume (0 to 100), fast fight and the
    /// main-screen task helpers. Every change is saved as it is made.
    /// </summary>
    public class Setup : Panel
    {
        private Slider musicSlider;
        private Slider soundSlider;
        private ToggleX fastToggle;
        private ToggleX mainToggle;
        private ToggleX dayToggle;
        private ToggleX wantedToggle;

        public static void Show()
        {
            InitPanel<Setup>("setup", MonoWapper.LayerDistance.Lv1);
        }

        protected override void InitFace()
        {
            SetTitle(C.c("系统设置"));
            GetChild<Text>("musicTxt").text = C.c("音乐");
            GetChild<Text>("soundTxt").text = C.c("音效");
            musicSlider = InitSlider("musicSlider", MusicChanged);
            soundSlider = InitSlider("soundSlider", SoundChanged);
            fastToggle = InitToggle("fastToggle", C.c("快速战斗"), FastChanged);
            mainToggle = InitToggle("mainToggle", C.c("主线任务助手"), MainChanged);
            dayToggle = InitToggle("dayToggle", C.c("日常任务助手"), DayChanged);
            wantedToggle = InitToggle("wantedToggle", C.c("通缉任务助手"), WantedChanged);
            new XButton(Find("baoBtn"), C.c("反馈问题"), bao.Bao.Show, Find("baoBtnTxt"));
            SetVisible(true);
        }

        private Slider InitSlider(string name, UnityAction<float> action)
        {
            Slider slider = GetChild<Slider>(name);
            slider.maxValue = 100;
            slider.onValueChanged.AddListener(action);
            return slider;
        }

        private ToggleX InitToggle(string name, string label, UnityAction<bool> action)
        {
            ToggleX toggle = GetChild<ToggleX>(name);
            toggle.SetAction(action);
            GetChild<Text>(name + "/Label").text = label;
            return toggle;
        }

        /// <summary>
        /// Reread on every opening, since fights and the task panel change the same settings.
        /// </summary>
        protected override void OnLive()
        {
            musicSlider.value = Proxies.save.musicVolume;
            soundSlider.value = Proxies.save.soundVolume;
            fastToggle.Select(Proxies.save.useFastFight);
            mainToggle.Select(Proxies.save.useMainWatch);
            dayToggle.Select(Proxies.save.useDayWatch);
            wantedToggle.Select(Proxies.save.useWantedWatch);
        }

        /// <summary>
        /// Music already playing takes the new volume at once; SoundProxy reads the saved value
        /// only when a track starts.
        /// </summary>
        private void MusicChanged(float v)
        {
            Proxies.save.musicVolume = (int)v;
            foreach (AudioSource source in Proxies.sound.bgmDict.Values)
            {
                source.volume = Proxies.save.musicVolume / 100f;
            }
        }

        private void SoundChanged(float v)
        {
            Proxies.save.soundVolume = (int)v;
        }

        /// <summary>
        /// Same VIP rule as the fight's speed-up button.
        /// </summary>
        private void FastChanged(bool bl)
        {
            if (bl && !VipData.GetDataByVipLevel(Proxies.player.vo.vipLevel).quickfight)
            {
                Alert.ShowNotice(C.c("成为VIP1才能使用战斗快进"));
                fastToggle.Select(false);
                return;
            }
            Proxies.save.useFastFight = bl;
        }

        private void MainChanged(bool bl)
        {
            Proxies.task.ChagedWatcher(bl ? 1 : 0, -1, -1);
        }

        private void DayChanged(bool bl)
        {
            Proxies.task.ChagedWatcher(-1, bl ? 1 : 0, -1);
        }

        private void WantedChanged(bool bl)
        {
            Proxies.task.ChagedWatcher(-1, -1, bl ? 1 : 0);
        }
    }
}
