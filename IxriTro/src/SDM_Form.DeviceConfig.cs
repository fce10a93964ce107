/*
 * Event handlers on the SDM form let the user pick receive templates for two CAN channels and one
 * RS232 channel, and open setup dialogs for each channel group held by loaded_config. Committing a
 * template change first asks for confirmation. It then stores the mode on the config by channel
 * index, updates the matching setup buttons through Toggle_com_mode_buttons, rebuilds the template
 * and refreshes the channel-usage display. Each setup button dims the form with a FormDim overlay,
 * calls the config's Show_ method, then brings this form forward, closes the overlay and, in most
 * handlers, refreshes the channel usage.
 */
using System;
using System.Windows.Forms;

using Valralio.SDM;
using Valralio;

using Valralio.FormHelpers;
using Valralio.DataTypes;

namespace IxriTro
{
	public partial class SDM_Form : Form
	{
		private void cb_can_1_rx_mode_SelectionChangeCommitted(object sender, EventArgs e)
        {
                        // The cast checks at runtime that loaded_config is a Valralio_Config.
                        // Because the variable is dynamic, the calls below are bound at runtime,
                        // so a member name or argument that doesn't match throws a
                        // RuntimeBinderException when the line runs rather than failing to
                        // compile.
                        dynamic loaded_config_dynamic = (Valralio_Config) loaded_config;

            // Warning_MessageBox returning true goes ahead. Any other answer leaves the stored
            // mode untouched and takes the else branch.
            if (Warning_MessageBox("Warning!", "Changing the template will reset all relevant settings."))
            {
                // Channel index 0 is this first CAN combo. The mode is stored before
                // Toggle_com_mode_buttons and before the template is initialised, so the template
                // is built for the newly chosen mode.
                loaded_config_dynamic.Set_Can_Mode(0, cb_can_1_rx_mode.SelectedIndex);
                Toggle_com_mode_buttons();

                try 
                {
                    // Exceptions from building the template reach the caller, and the usage
                    // display below is then not refreshed.
                    loaded_config_dynamic.initialise_can1_template() ; 
                }
                catch (Exception err) 
                {
                    throw; 
                } 

                Display_Configuration_Channel_Usage(); 
            }
            else
			{
				// The combo's selection has already changed when this event fires. On cancel, the
				// items are rebuilt from the config for channel 0, with the combo passed by ref,
				// and the buttons are re-evaluated against the resulting selection.
				loaded_config_dynamic.Populate_Combo_Box_With_Can_Options(ref cb_can_1_rx_mode, 0);
				Toggle_com_mode_buttons();
			}
		}

		private void cb_can_2_rx_mode_SelectionChangeCommitted(object sender, EventArgs e)
        {
                        dynamic loaded_config_dynamic = (Valralio_Config) loaded_config;

            if (Warning_MessageBox("Warning!", "Changing the template will reset all relevant settings."))
            {
                // Same flow as the first CAN channel, using channel index 1 and the second CAN
                // template.
                loaded_config_dynamic.Set_Can_Mode(1, cb_can_2_rx_mode.SelectedIndex);
                Toggle_com_mode_buttons();

                try 
                {
                    loaded_config_dynamic.initialise_can2_template() ; 
                }
                catch (Exception err) 
                {
                    throw; 
                } 

                Display_Configuration_Channel_Usage(); 
            }
            else
			{
				loaded_config_dynamic.Populate_Combo_Box_With_Can_Options(ref cb_can_2_rx_mode, 1);
				Toggle_com_mode_buttons();
			}
		}

		private void cb_rs232_1_rx_mode_SelectionChangeCommitted(object sender, EventArgs e)
        {
                        dynamic loaded_config_dynamic = (Valralio_Config) loaded_config;

            if (Warning_MessageBox("Warning!", "Changing the template will reset all relevant settings."))
            {
                // RS232 uses its own setter and template, and index 0 is the only RS232 channel
                // handled on this form.
                loaded_config_dynamic.Set_RS232_mode(0, cb_rs232_1_rx_mode.SelectedIndex);
                Toggle_com_mode_buttons();

                try 
                {
                    loaded_config_dynamic.initialise_rs232_template() ; 
                }
                catch (Exception err) 
                {
                    throw; 
                } 

                Display_Configuration_Channel_Usage(); 
            }
            else
			{
				loaded_config_dynamic.Populate_Combo_Box_With_RS232_Options(ref cb_rs232_1_rx_mode, 0);
				Toggle_com_mode_buttons();
			}
		}

		/// <summary>
		/// Enables each channel's setup buttons only when its combo index is 1 or more, so index 0
		/// and -1 (nothing selected) disable them. For example, CAN 2 at index 2 enables both its
		/// receive and transmit buttons, while RS232 at index 0 disables bt_rs232_setup. Each CAN
		/// receive and transmit pair follows one combo, so the two always switch together.
		/// </summary>
		private void Toggle_com_mode_buttons()
		{
			if (cb_can_1_rx_mode.SelectedIndex >= 1)
				bt_canbus1_receive.Enabled = true;
			else
				bt_canbus1_receive.Enabled = false;

			if (cb_can_1_rx_mode.SelectedIndex >= 1)
				bt_canbus1_transmit.Enabled = true;
			else
				bt_canbus1_transmit.Enabled = false;

			if (cb_can_2_rx_mode.SelectedIndex >= 1)
				bt_canbus2_receive.Enabled = true;
			else
				bt_canbus2_receive.Enabled = false;

			if (cb_can_2_rx_mode.SelectedIndex >= 1)
				bt_canbus2_transmit.Enabled = true;
			else
				bt_canbus2_transmit.Enabled = false;

			if (cb_rs232_1_rx_mode.SelectedIndex >= 1)
				bt_rs232_setup.Enabled = true;
			else
				bt_rs232_setup.Enabled = false;
		}


		private void bt_canbus1_receive_Click(object sender, EventArgs e)
		{
			// Dims this form while the CAN 1 receive dialog is shown. The overlay is closed only
			// after Show_CAN1RX returns, and the usage display is then refreshed from the config.
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();

           

            try { loaded_config.Show_CAN1RX(); }
            catch (Exception err) { throw; }           

            // BringToFront runs before dim_screen.Close, so this form is raised while still
            // dimmed.
            BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_canbus1_transmit_Click(object sender, EventArgs e)
		{
			// Same dim, show, restore and refresh sequence as the CAN 1 receive button, here for
			// CAN 1 transmit.
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();


            try { loaded_config.Show_CAN1TX(); }
            catch (Exception err) { throw; }            

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_canbus2_receive_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();



            try { loaded_config.Show_CAN2RX(); }
            catch (Exception err) { throw; }           

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_canbus2_transmit_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();


            try { loaded_config.Show_CAN2TX(); }
            catch (Exception err) { throw; }        

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_rs232_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();

            // Only the first RS232 channel's receive setup is opened, matching index 0 used by the
            // RS232 combo.
            try { loaded_config.Show_RS232_1_RX(); }
            catch (Exception err) { throw; }       

			
			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_analog_inputs_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();

            // Analog input setup follows the same dim, show, restore and refresh sequence.
            try { loaded_config.Show_Analog_Inputs(); }
            catch (Exception err) { throw; }      

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_digital_inputs_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();


            try { loaded_config.Show_Digital_Inputs(); }
            catch (Exception err) { throw; }          

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_frequency_inputs_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();


            try { loaded_config.Show_Frequency_Inputs(); }
            catch (Exception err) { throw; }        

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_aux_outputs_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();

            
           try { loaded_config.Show_Aux_Outputs(); }
            catch (Exception err) { throw; }      

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_internal_channel_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();

            try { loaded_config.Show_Intern_Channels(); }
            catch (Exception err) { throw; }      

			BringToFront();
			dim_screen.Close();
			Display_Configuration_Channel_Usage();
		}

		private void bt_math_channel_setup_Click(object sender, EventArgs e)
		{
			FormDim dim_screen = new FormDim(this, 0.6);
			dim_screen.Shadow();


            // Math channel setup uses the same dim and restore sequence.
            try { loaded_config.Show_Math_Channels(); }
            catch (Exception err) { throw; }      

			BringToFront();
			dim_screen.Close();
		}
	}
}
