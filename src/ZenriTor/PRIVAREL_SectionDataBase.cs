using System;
using ZenriTor.CustomExceptions;

namespace ZenriTor
{
    public class PRIVAREL_SectionDataBase : Interfaces.ISGUFI_SectionData
    {
        private PRIVAREL _PRIVAREL;

        #region Constructor
        public PRIVAREL_SectionDataBase(PRIVAREL privarel)
        {
            _PRIVAREL = privarel;
        }
        #endregion

        #region Property
        public PRIVAREL PRIVAREL
        {
            get { return _PRIVAREL; }
        }
        #endregion

        #region Fonction Public
        public virtual void Write(int version)
        {

        }

        public virtual void Read(int version)
        {

        }

        /// <summary>
        /// PostRead est pour effectuer tous ce qui est requis lors d'erreur pour lire les fichiers plus vieux dans des versions plus récente 
        /// parce que les fichiers ne sont pas copatible
        /// <para>Appelé après avoir fini toutes les Read dans <seealso cref="PRIVAREL.Read"/></para>
        /// </summary>
        public virtual void PostRead()
        {

        }

        /// <summary>
        /// Retourne si le numbre de la version du fichier est plus grand ou égal à la version de la classe.
        /// </summary>
        /// <exception cref="PRIVAREL_SectionClassName_Exception"></exception>
        public bool CanReadorWriteMoreFields(int fileSectionVersion, object sectionClass)
        {
            // The version is read from the runtime type name, so a derived class named like
            // X_2019_34 yields year 2019 and week 34; the last two underscore-separated parts must
            // be integers.
            string[] version = sectionClass.GetType().Name.Split('_');

            int length = version.Length;

            try
            {
                // Le nom de la classe mal formé 
                if (length < 2)
                    throw new Exception();

                int classYear = Convert.ToInt32(version[length - 2]);
                int classweek = Convert.ToInt32(version[length - 1]);

                // Year and week combine as year*1000+week, e.g. 2019 and 34 give 2019034, so
                // fileSectionVersion must use the same encoding.
                if ((classYear * 1000 + classweek) <= fileSectionVersion)
                    return true;
                return false;
            }
            catch (Exception)
            {
                // Any parse failure, too few name parts, or overflow is reported as this exception
                // naming the section class, replacing the original error.
                throw new PRIVAREL_SectionClassName_Exception(sectionClass);
            }
        }
        /// <summary>
        /// Retourne si le numbre de la version du fichier est plus grand ou égal à la version de la classe.
        /// </summary>
        public bool CanReadorWriteMoreFields(int fileSectionVersion, int classVersion)
        {
            // Equal versions count as readable, so fields added in exactly this version are
            // included.
            if (classVersion <= fileSectionVersion)
                return true;
            return false;
        }
        #endregion
    }
}
