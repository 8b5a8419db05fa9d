/*
 * Signs a user in by matching a login and password against USERSPROG on an already open
 * administration connection, and keeps the user's id, login and working date for later reads.
 * Callers use either the dialog overload, which asks through SignInForm and then calls the plain
 * overload, or the plain overload directly. Both overloads close the connection they are given,
 * even on failure. Failures are reported as int codes of AutorisationError appended to the
 * caller's list. The getters return the state left by the last check.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;

namespace Talnovio.ManagerAutorisation
{
    /// <summary>
    /// Коды ошибок авторизации, добавляются в список ошибок после начального 0.
    /// </summary>
    public enum AutorisationError
    {
        /// <summary>
        /// Underlying values run from AllOk = 0 to QueryFailed = 6; getIdUserFromConnection reports
        /// 0 for success and checkUser treats any other status as a failure.
        /// </summary>
        AllOk, ConnectionEmpty, LoginEmpty, PasswordEmpty, WrongLoginOrPassword, Canceled, QueryFailed
    }

    /// <summary>
    /// Вход пользователя: логин и пароль проверяются по таблице USERSPROG базы администрирования.
    /// Хранит код пользователя, рабочую дату программы и выбранную базу с её годом.
    /// </summary>
    public class AutorisationSystem
    {
        /// <summary>
        /// ExecuteScalar reads only the first column of the first row, so if several rows matched,
        /// only the first USER_ID returned would be used.
        /// </summary>
        private const string SELECT_USER_TXT =
            "select u.USER_ID from USERSPROG u where u.LOGIN = @LOGIN and u.PASSW = @PASSW";

        /// <summary>
        /// Stays -1 until a check succeeds, and checkUser resets it to -1 at the start of every
        /// attempt, so a failed attempt clears an earlier success.
        /// </summary>
        private int idUser = -1;
        private string login = null;
        /// <summary>
        /// Set when the object is created and set again to today on every successful check.
        /// </summary>
        private DateTime curProgDate = DateTime.Today;
        // Выбор базы при входе не делается: пустой путь оставляет путь из конфигурации, год -1.
        private string pathToSelectedBase = null;
        private int selectedBaseYear = -1;

        public AutorisationSystem()
        {
        }

        /// <summary>
        /// Спрашивает логин и пароль в окне входа и проверяет их по USERSPROG.
        /// Неверный или пустой пароль отклоняется с сообщением. Соединение закрывается.
        /// </summary>
        public bool Autorisation(FbConnection openAdmConn, ref ArrayList errors)
        {
            // errors is passed by ref, so a null list is replaced here and the caller receives the
            // new list.
            if (errors == null)
                errors = new ArrayList();
            // Tested before the dialog, so the user is never prompted without a connection to
            // check against.
            if (openAdmConn == null)
            {
                errors.Add((int)AutorisationError.ConnectionEmpty);
                return false;
            }

            string userLogin, userPassword;
            // Login and password are copied out before the using block disposes the form.
            using (SignInForm signIn = new SignInForm())
            {
                // Cancel, Esc and closing the window all give a result other than OK, so they all
                // end here with the connection closed.
                if (signIn.ShowDialog() != DialogResult.OK)
                {
                    closeConnection(openAdmConn);
                    errors.Add((int)AutorisationError.Canceled);
                    return false;
                }
                userLogin = signIn.Login;
                userPassword = signIn.Password;
            }

            // The plain overload closes the connection itself, so no close is needed on this path.
            bool result = Autorisation(openAdmConn, userLogin, userPassword, ref errors);
            if (!result)
            {
                // Shown for every failure of the plain overload, including an empty field or a
                // failed query, not only for wrong credentials.
                MessageBox.Show("Невірне ім'я користувача або пароль",
                    "Авторизація", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return result;
        }

        /// <summary>
        /// Проверка без окна: логин и пароль сверяются с USERSPROG по переданному открытому соединению.
        /// Соединение закрывается.
        /// </summary>
        public bool Autorisation(FbConnection openAdmConn, string userLogin, string userPassword, ref ArrayList errors)
        {
            if (errors == null)
                errors = new ArrayList();
            // The finally closes the connection even if checkUser throws, for example from a
            // non-FbException in the query or from Convert.ToInt32.
            try
            {
                return checkUser(openAdmConn, userLogin, userPassword, errors);
            }
            finally
            {
                closeConnection(openAdmConn);
            }
        }

        private bool checkUser(FbConnection openAdmConn, string userLogin, string userPassword, ArrayList errors)
        {
            // Clearing first means a rejected attempt leaves no earlier user in place.
            idUser = -1;
            login = null;
            if (openAdmConn == null)
            {
                errors.Add((int)AutorisationError.ConnectionEmpty);
                return false;
            }
            // Checks run in the order connection, login, password, and only the first failing one
            // adds a code, so each call adds at most one code.
            if (String.IsNullOrEmpty(userLogin))
            {
                errors.Add((int)AutorisationError.LoginEmpty);
                return false;
            }
            if (String.IsNullOrEmpty(userPassword))
            {
                errors.Add((int)AutorisationError.PasswordEmpty);
                return false;
            }

            int status = 0;
            // status comes back through ref; the id is null whenever status is not AllOk.
            string id = getIdUserFromConnection(openAdmConn, userLogin, userPassword, ref status);
            if (status != (int)AutorisationError.AllOk)
            {
                errors.Add(status);
                return false;
            }

            // USER_ID reaches here as text; for example a stored 42 becomes "42" in
            // getIdUserFromConnection and 42 again here.
            idUser = Convert.ToInt32(id);
            login = userLogin;
            curProgDate = DateTime.Today;
            return true;
        }

        private static void closeConnection(FbConnection conn)
        {
            if (conn != null)
                conn.Close();
        }

        /// <summary>
        /// Код пользователя (USERSPROG.USER_ID) по логину и паролю на открытом соединении.
        /// status: 0 - найден, иначе код AutorisationError; при ошибке возвращает null.
        /// </summary>
        public static string getIdUserFromConnection(FbConnection openConn, string login, string password, ref int status)
        {
            // Static and free of instance state, so it can check credentials without touching
            // idUser or login.
            if (openConn == null)
            {
                status = (int)AutorisationError.ConnectionEmpty;
                return null;
            }
            try
            {
                using (FbCommand cmd = new FbCommand(SELECT_USER_TXT, openConn))
                {
                    // A null login or password is sent as an empty string rather than as a
                    // database null.
                    cmd.Parameters.Add("@LOGIN", FbDbType.VarChar).Value = login ?? "";
                    cmd.Parameters.Add("@PASSW", FbDbType.VarChar).Value = password ?? "";
                    // ExecuteScalar returns null when no row matches.
                    object value = cmd.ExecuteScalar();
                    // DBNull covers a matching row whose USER_ID column is null; both cases count
                    // as a wrong login or password.
                    if (value == null || value == DBNull.Value)
                    {
                        status = (int)AutorisationError.WrongLoginOrPassword;
                        return null;
                    }
                    status = (int)AutorisationError.AllOk;
                    return value.ToString();
                }
            }
            catch (FbException)
            {
                // Only FbException is turned into a status; other exceptions reach the caller.
                status = (int)AutorisationError.QueryFailed;
                return null;
            }
        }

        /// <summary>
        /// -1 until a successful check.
        /// </summary>
        public int getIdUser()
        {
            return idUser;
        }

        public string getLogin()
        {
            return login;
        }

        /// <summary>
        /// Рабочая дата программы (дата входа).
        /// </summary>
        public DateTime getCurProgDate()
        {
            return curProgDate;
        }

        public string getPathToSelectedBase()
        {
            return pathToSelectedBase;
        }

        /// <summary>
        /// Only the initializer assigns this in the class, so it always returns -1.
        /// </summary>
        public int getSelectedBaseYear()
        {
            return selectedBaseYear;
        }

        /// <summary>
        /// Окно входа: собирает логин и пароль.
        /// </summary>
        private class SignInForm : Form
        {
            private TextBox loginTxtBox;
            private TextBox passwTxtBox;

            /// <summary>
            /// Reads the text box directly, so it must be read before the form is disposed.
            /// </summary>
            public string Login { get { return loginTxtBox.Text; } }
            public string Password { get { return passwTxtBox.Text; } }

            public SignInForm()
            {
                Label loginLbl = new Label();
                Label passwLbl = new Label();
                Button okBtn = new Button();
                Button cancelBtn = new Button();
                loginTxtBox = new TextBox();
                passwTxtBox = new TextBox();

                loginLbl.Text = "Користувач";
                loginLbl.Location = new System.Drawing.Point(12, 15);
                loginLbl.Size = new System.Drawing.Size(90, 20);
                loginTxtBox.Name = "loginTxtBox";
                loginTxtBox.Location = new System.Drawing.Point(110, 12);
                loginTxtBox.Size = new System.Drawing.Size(170, 20);
                loginTxtBox.TabIndex = 0;

                passwLbl.Text = "Пароль";
                passwLbl.Location = new System.Drawing.Point(12, 45);
                passwLbl.Size = new System.Drawing.Size(90, 20);
                passwTxtBox.Name = "passwTxtBox";
                passwTxtBox.Location = new System.Drawing.Point(110, 42);
                passwTxtBox.Size = new System.Drawing.Size(170, 20);
                passwTxtBox.PasswordChar = '*';
                passwTxtBox.TabIndex = 1;

                okBtn.Text = "Увійти";
                okBtn.Name = "okBtn";
                // With DialogResult set, clicking the button closes the modal dialog and
                // ShowDialog returns this value.
                okBtn.DialogResult = DialogResult.OK;
                okBtn.Location = new System.Drawing.Point(110, 78);
                okBtn.Size = new System.Drawing.Size(80, 25);
                okBtn.TabIndex = 2;

                cancelBtn.Text = "Скасувати";
                cancelBtn.Name = "cancelBtn";
                cancelBtn.DialogResult = DialogResult.Cancel;
                cancelBtn.Location = new System.Drawing.Point(200, 78);
                cancelBtn.Size = new System.Drawing.Size(80, 25);
                cancelBtn.TabIndex = 3;

                Text = "Авторизація";
                Name = "SignInForm";
                ClientSize = new System.Drawing.Size(295, 115);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterScreen;
                MaximizeBox = false;
                MinimizeBox = false;
                // Enter acts as the OK button and Esc as the cancel button.
                AcceptButton = okBtn;
                CancelButton = cancelBtn;
                Controls.AddRange(new Control[] { loginLbl, loginTxtBox, passwLbl, passwTxtBox, okBtn, cancelBtn });
            }
        }
    }
}
