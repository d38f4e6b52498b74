/*
 * Hands out shared instances of the application's forms, each resolved through AutoFac.Resolve and
 * kept in a public static field. Because the fields are static, every NavbarController reads and
 * writes the same cached forms. Each getter decides when to resolve a form again. Some resolve
 * only while the field is null; some also resolve again once the form is disposed; two resolve on
 * every read. Several getters also reset or reload the cached form before returning it. Each
 * setter replaces the cached form directly, and storing null makes the next read resolve a new
 * one.
 */
using System;

namespace JalriMex.UI
{
    public class NavbarController
    {
        /// <summary>
        /// Resolved on the first read while null. Later reads return the same object, with no
        /// IsDisposed check, until the setter replaces it.
        /// </summary>
        public static FrmPriceLabelManager _FrmPriceLabelManager;
        public FrmPriceLabelManager FrmPriceLabelManager
        {
            get
            {
                if (_FrmPriceLabelManager == null)
                {
                    _FrmPriceLabelManager = AutoFac.Resolve<FrmPriceLabelManager>();
                }
                return _FrmPriceLabelManager;
            }
            set { _FrmPriceLabelManager = value; }
        }


        public static FrmPriceLabelDesign _FrmPriceLabelDesign;
        public FrmPriceLabelDesign FrmPriceLabelDesign
        {
            get
            {
                if (_FrmPriceLabelDesign == null)
                {
                    _FrmPriceLabelDesign = AutoFac.Resolve<FrmPriceLabelDesign>();
                }
                return _FrmPriceLabelDesign;
            }
            set { _FrmPriceLabelDesign = value; }
        }

        public static FrmItemManager _FrmItemManager;
        public FrmItemManager FrmItemManager
        {
            get
            {
                // A closed form reports IsDisposed, so this getter resolves a replacement instead
                // of returning a dead instance.
                if (_FrmItemManager == null || _FrmItemManager.IsDisposed)
                {
                    _FrmItemManager = AutoFac.Resolve<FrmItemManager>();
                }
                return _FrmItemManager;
            }
            set { _FrmItemManager = value; }
        }
        public static FrmLabelDesign _FrmLabelDesign;
        public FrmLabelDesign FrmLabelDesign
        {
            get
            {
                if (_FrmLabelDesign == null || _FrmLabelDesign.IsDisposed)
                {
                    _FrmLabelDesign = AutoFac.Resolve<FrmLabelDesign>();
                }
                // Runs on every read, including the first, so every caller receives the form with
                // an empty _labelList.
                _FrmLabelDesign._labelList.Clear();
                return _FrmLabelDesign;
            }
            set { _FrmLabelDesign = value; }
        }
        public static FrmLabelManager _FrmLabelManager;
        public FrmLabelManager FrmLabelManager
        {
            get
            {
                if (_FrmLabelManager == null || _FrmLabelManager.IsDisposed)
                {
                    _FrmLabelManager = AutoFac.Resolve<FrmLabelManager>();
                }
                return _FrmLabelManager;
            }
            set { _FrmLabelManager = value; }
        }


        public static FrmPopItemManager _FrmPopManager1;
        public FrmPopItemManager FrmPopManager1
        {
            get
            {
                // The first read only resolves the form. Each later read calls LoadData on the
                // cached form before returning it.
                if (_FrmPopManager1 == null)
                {
                    _FrmPopManager1 = AutoFac.Resolve<FrmPopItemManager>() as FrmPopItemManager;
                }
                else
                {
                    _FrmPopManager1.LoadData();
                }
                return _FrmPopManager1;
            }
            set { _FrmPopManager1 = value; }
        }
        public static FrmPopManager _FrmPopManager2;
        public FrmPopManager FrmPopManager2
        {
            get
            {
                if (_FrmPopManager2 == null)
                {
                    _FrmPopManager2 = AutoFac.Resolve<FrmPopManager>() as FrmPopManager;
                }
                // Unlike FrmPopManager1, Refresh runs on every read, including the read that first
                // resolved the form.
                _FrmPopManager2.Refresh();
                return _FrmPopManager2;
            }
            set { _FrmPopManager2 = value; }
        }
        public static FrmPopLabelManager _FrmPopLabelManager;
        public FrmPopLabelManager FrmPopLabelManager
        {
            get
            {
                if (_FrmPopLabelManager == null)
                {
                    _FrmPopLabelManager = AutoFac.Resolve<FrmPopLabelManager>() as FrmPopLabelManager;
                }
                else
                {
                    // Each later read makes a new upper-case GUID and stores it on the form before
                    // LoadData, so the form and the load receive the same value. The first read
                    // only resolves the form and sets no GUID.
                    string _GUID = Guid.NewGuid().ToString().ToUpper();
                    _FrmPopLabelManager._GUID = _GUID;
                    _FrmPopLabelManager.LoadData(false, _GUID);
                }
                return _FrmPopLabelManager;
            }
            set { _FrmPopLabelManager = value; }
        }
        /// <summary>
        /// 查看设计图
        /// </summary>
        public static FrmPopLabelDesign _FrmPopLabelDesign;
        public FrmPopLabelDesign FrmPopLabelDesign
        {
            get
            {
                if (_FrmPopLabelDesign == null)
                {
                    _FrmPopLabelDesign = AutoFac.Resolve<FrmPopLabelDesign>();
                }
                return _FrmPopLabelDesign;
            }
            set { _FrmPopLabelDesign = value; }
        }
        /// <summary>
        /// POP图管理
        /// </summary>
        public static FrmPopResources _FrmPopResources;
        public FrmPopResources FrmPopResources
        {
            get
            {
                if (_FrmPopResources == null)
                {
                    _FrmPopResources = AutoFac.Resolve<FrmPopResources>();
                }
                return _FrmPopResources;
            }
            set { _FrmPopResources = value; }
        }
        public static FrmSettingExtension _FrmSettingExtension;
        public FrmSettingExtension FrmSettingExtension
        {
            get
            {
                // Resolves on every read and overwrites the static field, with no null check.
                // Whether this yields a new form depends on how the container registers the type.
                _FrmSettingExtension = AutoFac.Resolve<FrmSettingExtension>();
                return _FrmSettingExtension;
            }
            set { _FrmSettingExtension = value; }
        }
        public static FrmThemeManager _FrmThemeManager;
        public FrmThemeManager FrmThemeManager
        {
            get
            {
                _FrmThemeManager = AutoFac.Resolve<FrmThemeManager>();
                return _FrmThemeManager;
            }
            set { _FrmThemeManager = value; }
        }
    }
}
