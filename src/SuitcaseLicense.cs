/*
 * Holds a license description (name, vendor, seat count, enforcement mode, terms of use and named
 * agreements) as an attribute whose type is fixed to kLicense. The constructor runs init to give
 * every field a default, the properties then read and write those fields directly, and Clone
 * builds a fresh instance and copies each property onto it.
 */
using System;
using System.Collections.Generic;

namespace Suitcase.AgentInterface
{
    public enum LicenseEnforcementMode
    {
        kNotifyOnly = 0,
		kStrict = 1
    }

    public class SuitcaseLicense : Attribute, ICloneable
    {
        protected string m_name;
        protected string m_vendor;
        protected int m_numberOfSeats;
        protected LicenseEnforcementMode m_enforcementMode;
        protected List<string> m_termsOfUse;
        protected Dictionary<string, string> m_licenseAgreements;

        public SuitcaseLicense() : base()
        {
            init();
        }

        public virtual object Clone()
        {
            // The new instance starts from init's defaults, so m_locked is true on the copy
            // because init sets it, not because Clone copies it.
            SuitcaseLicense sl = new SuitcaseLicense();
            sl.DatabaseID = DatabaseID;

            sl.EnforcementMode = EnforcementMode;
            // The copy receives its own list and dictionary, so adding a term or agreement
            // through one object leaves the other as it was.
            sl.LicenseAgreements = new Dictionary<string, string>(LicenseAgreements);
            sl.NumberOfSeats = NumberOfSeats;
            sl.TermsOfUse = new List<string>(TermsOfUse);
            sl.Vendor = Vendor;
            sl.Name = Name;


            return sl;
        }
        #region get/set functions
        public override AttributeType Type
        {
            get { return AttributeType.kLicense; }
            // The setter discards its value, so Type reports kLicense whatever a caller assigns.
            set { }
        }

        public override string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        public virtual string Vendor
        {
            get { return m_vendor; }
            set { m_vendor = value; }
        }
        public virtual int NumberOfSeats
        {
            get { return m_numberOfSeats; }
            set { m_numberOfSeats = value; }
        }

        public virtual LicenseEnforcementMode EnforcementMode
        {
            get { return m_enforcementMode; }
            set { m_enforcementMode = value; }
        }
        /// <summary>
        /// The getter hands out the stored list itself, so adding to it changes this license; a
        /// null value here makes Clone throw when it builds its copy.
        /// </summary>
        public virtual List<string> TermsOfUse
        {
            get { return m_termsOfUse; }
            set { m_termsOfUse = value; }
        }
        public virtual Dictionary<string, string> LicenseAgreements
        {
            get { return m_licenseAgreements; }
            set { m_licenseAgreements = value; }
        }
        #endregion

        /// <summary>
        /// Every reference field gets a non-null value, so a new license has empty strings, zero
        /// seats, empty collections and notify-only enforcement.
        /// </summary>
        protected void init()
        {
            m_type = AttributeType.kLicense;
            m_locked = true;
            m_numberOfSeats = 0;
            m_name = "";
            m_vendor = "";
            m_enforcementMode = LicenseEnforcementMode.kNotifyOnly;
            m_termsOfUse = new List<string>();
            m_licenseAgreements = new Dictionary<string, string>();
        }

    }
}
